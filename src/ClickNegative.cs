/*
 * Plays the MasterAudio sound "click_negative" whenever the Button on the same GameObject is
 * clicked.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.
using UnityEngine.Events;

public class ClickNegative : MonoBehaviour {
	
	void Awake () {
		
		gameObject.GetComponent<Button>().onClick.AddListener( () => {
			
			MasterAudio.PlaySound("click_negative");
		});
	}
}
