/*
 * Closes the store through GameStateManager when hideDialog is called or the Android back key,
 * read as Escape, is pressed.
 */
using UnityEngine;

public class StoreDialogManager : MonoBehaviour {
	
	void Update () {
	
		if(Application.platform == RuntimePlatform.Android){
			
			if(Input.GetKeyDown(KeyCode.Escape)){
				hideDialog();
			}
		}
	}
	
	public void hideDialog(){
		GameStateManager.instance.hideStore ();
	}
}
