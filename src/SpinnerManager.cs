/*
 * Shows and hides a spinner panel by activating and deactivating it. The panel starts hidden, and
 * both calls log only in debug builds.
 */
using UnityEngine;

public class SpinnerManager : MonoBehaviour {

	public GameObject spinnerDisplayPanel;

	void Start () {
		spinnerDisplayPanel.SetActive (false);
	}

	public void showSpinner(){

		if (Debug.isDebugBuild) {
			Debug.Log ("Got to the spinner");
		}
		spinnerDisplayPanel.SetActive (true);
	}

	public void hideSpinner(){
	
		if (Debug.isDebugBuild) {
			Debug.Log ("Got to the spinner");
		}
		spinnerDisplayPanel.SetActive (false);
	}
}
