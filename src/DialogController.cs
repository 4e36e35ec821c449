/*
 * A message dialog that starts hidden through its CanvasGroup and fills its MessageText child from
 * the inspector string in Start. It exposes show and hide calls, plus button handlers that record
 * which button was pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogController : MonoBehaviour {
	
	private Text textBox;

	public string message;

	private ButtonClicked clicked;

	void Start () {
		CommonUtils.ShowDialog (gameObject, false);

		textBox = CommonUtils.getChildGameObject (gameObject, "MessageText").GetComponent<Text> ();
		textBox.text = message;
	}
	
	public void showDialog(){
		CommonUtils.ShowDialog (gameObject, true);
	}
	
	public void hideDialog(){
		CommonUtils.ShowDialog (gameObject, false);
	}
	
	public void okClicked(){
		clicked = ButtonClicked.OK;
	}

	public void cancelClicked(){
		clicked = ButtonClicked.Cancel;
	}
}
