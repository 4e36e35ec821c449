/*
 * Keeps the most recently awoken instance in a static field and shows or hides the store dialog
 * through CommonUtils.ShowDialog, hiding it from Start.
 */
using UnityEngine;

public class GameStateManager : MonoBehaviour {

	public static GameStateManager instance;

	public GameObject storeDialog;

	void Awake () {
		instance = this;
	}

	void Start () {
		CommonUtils.ShowDialog (storeDialog, false);
	}

	public void showStore(){
		CommonUtils.ShowDialog (storeDialog, true);
	}

	public void hideStore(){
		CommonUtils.ShowDialog (storeDialog, false);
	}
}
