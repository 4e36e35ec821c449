/*
 * Destroys its GameObject once it has been on screen and then goes out of view.
 */
using UnityEngine;

public class PropManager : MonoBehaviour {
	
	/// <summary>
	/// Prevents destruction before the prop has first appeared.
	/// </summary>
	private bool readyToDie;

	void Start () {
	
	}

	void Update () {
		
	}

	public void OnBecameInvisible(){

		Debug.Log ("Invisible");
		if(readyToDie){
			Destroy(this.gameObject);
		}
	}

	public void OnBecameVisible(){

		readyToDie = true;
		Debug.Log ("Visible");
	}
}
