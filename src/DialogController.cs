using UnityEngine;
using UnityEngine.UI;

public class DialogController : MonoBehaviour {
	
	private Text textBox;

	public string message;

	private ButtonClicked clicked;

	void Start () {
		GCPluginUtils.ShowDialog (gameObject, false);

		textBox = GCPluginUtils.getChildGameObject (gameObject, "MessageText").GetComponent<Text> ();
		textBox.text = message;
	}
	
	public void showDialog(){
		GCPluginUtils.ShowDialog (gameObject, true);
	}
	
	public void hideDialog(){
		GCPluginUtils.ShowDialog (gameObject, false);
	}
	
	public void okClicked(){
		clicked = ButtonClicked.OK;
	}

	public void cancelClicked(){
		clicked = ButtonClicked.Cancel;
	}
}
