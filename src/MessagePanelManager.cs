/*
 * A panel that shows purchase-restore results. Start caches the MessageText child and the
 * Animator, then hides the panel. Each restore method sets the text and fires the Animator's
 * "show" trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessagePanelManager : MonoBehaviour {
	
	private Text messageText;
	
	private Animator animator;

	void Start () {
		messageText = CommonUtils.getChildGameObject (gameObject, "MessageText").GetComponent<Text> ();
		animator = gameObject.GetComponent<Animator> ();

		CommonUtils.ShowDialog (gameObject, false);
	}
	
	public void showDialog(){
		CommonUtils.ShowDialog (gameObject, true);
	}
	
	public void hideDialog(){
		CommonUtils.ShowDialog (gameObject, false);
	}

	/// <summary>
	/// Relies on Start having already cached messageText and animator.
	/// </summary>
	public void restoreSucceededMessage(){

		messageText.text = "Purchases Successfully Restored!";
		animator.SetTrigger ("show");
	}

	public void restoreFailedMessage(){

		messageText.text = "Failed to Restore Purchases!";
		animator.SetTrigger ("show");
	}
}
