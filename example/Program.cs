// The start: it plays the engine's part, builds one scene of the game's scripts, plays it and prints what each job did.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps each object it creates in objects, in creation order, so send delivers Start and Update in
/// the order build added them.
/// </summary>
public class ExampleScene {

	/// <summary>
	/// Only objects made through add land here; the MessageText children that panel makes do not,
	/// so send never reaches them.
	/// </summary>
	public List<GameObject> objects = new List<GameObject> ();
	public Button positiveButton, negativeButton, storeButton, closeButton, okButton, cancelButton;
	public SpinnerManager spinner;
	public GameObject storeDialog, dialog, messagePanel, shownProp, hiddenProp, mainCamera, background;

	// Builds the scene, sets what the Inspector would, wires the clicks, then runs Start.
	public static ExampleScene build () {
		ExampleScene scene = new ExampleScene ();
		// Each button gets its Button first and then a script of type T, whose Awake runs inside
		// AddComponent while the Button is already on the object.
		scene.positiveButton = scene.button<ClickPositive> ("PositiveButton");
		scene.negativeButton = scene.button<ClickNegative> ("NegativeButton");

		scene.storeDialog = scene.panel ("StoreDialog");
		// Awake has already run inside AddComponent when storeDialog is set; the field only has to
		// be in place before Start, which runs at the end of build.
		scene.add ("GameStateManager").AddComponent<GameStateManager> ().storeDialog = scene.storeDialog;
		scene.storeButton = scene.button<ClickPositive> ("StoreButton");
		// The tests expect this listener to open the store: alpha 1, interactable and blocking
		// raycasts.
		scene.storeButton.onClick.AddListener (scene.storeButton.gameObject.AddComponent<StoreButton> ().onClick);
		scene.closeButton = scene.button<ClickNegative> ("CloseButton");
		scene.closeButton.onClick.AddListener (scene.storeDialog.AddComponent<StoreDialogManager> ().hideDialog);

		scene.dialog = scene.panel ("Dialog");
		DialogController dialogController = scene.dialog.AddComponent<DialogController> ();
		// Set after Awake but before Start; the tests expect Start to put this text in the
		// dialog's MessageText child.
		dialogController.message = "Restore your purchases?";
		scene.okButton = scene.button<ClickPositive> ("OKButton");
		scene.okButton.onClick.AddListener (dialogController.okClicked);
		scene.cancelButton = scene.button<ClickNegative> ("CancelButton");
		scene.cancelButton.onClick.AddListener (dialogController.cancelClicked);

		scene.messagePanel = scene.panel ("MessagePanel");
		// The Animator is added first, so it is already on the panel when the manager's Awake
		// runs.
		scene.messagePanel.AddComponent<Animator> ();
		scene.messagePanel.AddComponent<MessagePanelManager> ();

		scene.spinner = scene.add ("Spinner").AddComponent<SpinnerManager> ();
		scene.spinner.spinnerDisplayPanel = scene.add ("SpinnerPanel");

		scene.shownProp = scene.add ("ShownProp");
		scene.shownProp.AddComponent<PropManager> ();
		// Never sent OnBecameVisible; the tests expect OnBecameInvisible alone to leave it in the
		// scene.
		scene.hiddenProp = scene.add ("HiddenProp");
		scene.hiddenProp.AddComponent<PropManager> ();

		scene.mainCamera = scene.add ("Main Camera");
		scene.background = scene.add ("Background");
		// The tests expect each Update to copy only the camera's x, so a camera at (7.5, -3, -10)
		// gives (7.5, 2, 10).
		scene.background.transform.position = new Vector3 (0, 2, 10);
		scene.background.AddComponent<StickyBG> ().cameraTransform = scene.mainCamera.transform;

		scene.send ("Start");
		return scene;
	}

	// Sends Start or Update (one frame) to every object in the scene.
	public void send (string message) {
		foreach (GameObject obj in objects) {
			// Calls the method on each MonoBehaviour of the object that has a parameterless one of
			// that name and skips the rest.
			obj.SendMessage (message);
		}
	}

	public static float alpha (GameObject panel) {
		return panel.GetComponent<CanvasGroup> ().alpha;
	}

	public static string text (GameObject panel) {
		// Reads the Text of the MessageText child; only objects made by panel have one.
		return CommonUtils.getChildGameObject (panel, "MessageText").GetComponent<Text> ().text;
	}

	GameObject add (string name) {
		GameObject obj = new GameObject (name);
		objects.Add (obj);
		return obj;
	}

	Button button<T> (string name) where T : MonoBehaviour, new() {
		GameObject obj = add (name);
		Button button = obj.AddComponent<Button> ();
		obj.AddComponent<T> ();
		return button;
	}

	// A UI panel: a CanvasGroup that shows or hides it, and a child "MessageText".
	GameObject panel (string name) {
		GameObject obj = add (name);
		obj.AddComponent<CanvasGroup> ();
		// Made with new rather than add, so it is a child for getChildGameObject but outside
		// objects.
		GameObject text = new GameObject ("MessageText");
		text.AddComponent<Text> ();
		text.transform.SetParent (obj.transform);
		return obj;
	}
}

public static class Program {

	/// <summary>
	/// Runs the sections in order on one scene, so each sees the state the ones before it left.
	/// </summary>
	static void Main () {
		ExampleScene scene = ExampleScene.build ();

		Console.WriteLine ("\n1. Click sounds");
		scene.positiveButton.onClick.Invoke ();
		scene.negativeButton.onClick.Invoke ();

		Console.WriteLine ("\n2. Store");
		show ("store after Start", scene.storeDialog);
		scene.storeButton.onClick.Invoke ();
		show ("store after the store button", scene.storeDialog);
		scene.closeButton.onClick.Invoke ();
		show ("store after the close button", scene.storeDialog);
		// Reopens the store so the two Escape frames below have an open store to close.
		scene.storeButton.onClick.Invoke ();
		// Escape stays down for both Updates; the first runs on LinuxPlayer, the enum's first
		// member and so the field's default, where the tests expect alpha 1, the second on
		// Android, where they expect 0.
		Input.keysDown.Add (KeyCode.Escape);
		scene.send ("Update");
		show ("store after Escape on " + Application.platform, scene.storeDialog);
		Application.platform = RuntimePlatform.Android;
		scene.send ("Update");
		show ("store after Escape on " + Application.platform, scene.storeDialog);
		// Cleared so the Update in section 7 does not see Escape again.
		Input.keysDown.Clear ();

		Console.WriteLine ("\n3. Dialog");
		show ("dialog after Start", scene.dialog);
		Console.WriteLine ("dialog text: " + ExampleScene.text (scene.dialog));
		DialogController dialog = scene.dialog.GetComponent<DialogController> ();
		dialog.showDialog ();
		show ("dialog after showDialog", scene.dialog);
		scene.okButton.onClick.Invoke ();
		scene.cancelButton.onClick.Invoke ();
		dialog.hideDialog ();
		show ("dialog after hideDialog", scene.dialog);

		Console.WriteLine ("\n4. Message panel");
		show ("message panel after Start", scene.messagePanel);
		MessagePanelManager messages = scene.messagePanel.GetComponent<MessagePanelManager> ();
		messages.restoreSucceededMessage ();
		Console.WriteLine ("message: " + ExampleScene.text (scene.messagePanel));
		messages.restoreFailedMessage ();
		Console.WriteLine ("message: " + ExampleScene.text (scene.messagePanel));

		Console.WriteLine ("\n5. Spinner");
		GameObject spinnerPanel = scene.spinner.spinnerDisplayPanel;
		Console.WriteLine ("spinner active after Start: " + spinnerPanel.activeSelf);
		scene.spinner.showSpinner ();
		Console.WriteLine ("after showSpinner: " + spinnerPanel.activeSelf);
		scene.spinner.hideSpinner ();
		Console.WriteLine ("after hideSpinner: " + spinnerPanel.activeSelf);

		Console.WriteLine ("\n6. Props");
		scene.shownProp.SendMessage ("OnBecameVisible");
		scene.shownProp.SendMessage ("OnBecameInvisible");
		scene.hiddenProp.SendMessage ("OnBecameInvisible");
		// The cast goes through Object's implicit bool operator, which turns false once Destroy
		// has marked the object.
		Console.WriteLine ("prop seen and then left behind still in the scene: " + (bool) scene.shownProp);
		Console.WriteLine ("prop never seen still in the scene: " + (bool) scene.hiddenProp);

		Console.WriteLine ("\n7. Background");
		scene.mainCamera.transform.position = new Vector3 (7.5f, 0, -10);
		scene.send ("Update");
		Console.WriteLine ("camera at " + scene.mainCamera.transform.position + ", background at " + scene.background.transform.position);

		Console.WriteLine ("\n8. Save data (Cypher)");
		// The key is the 16 bytes of this ASCII string; decrypt is given the same array.
		byte[] key = Encoding.ASCII.GetBytes ("example key 0001");
		string saved = Cypher.encrypt ("{\"topScore\":120}", key);
		Console.WriteLine ("encrypted: " + saved);
		Console.WriteLine ("decrypted: " + Cypher.decrypt (saved, key));

		Console.WriteLine ("\n9. CommonUtils");
		// The tests expect 999, 1K, 2M and 2B: the value in the largest unit it reaches, fraction
		// dropped.
		foreach (int value in new int[] { 999, 1500, 2500000, 2000000000 }) {
			Console.WriteLine (value + " -> " + CommonUtils.getShortCurrencyValue (value));
		}
		// Diagonals of about 2203 / 440 ≈ 5.0 inches and 2560 / 264 ≈ 9.7 inches; the tests expect
		// only the second to count as a tablet.
		Screen.width = 1080; Screen.height = 1920; Screen.dpi = 440;
		Console.WriteLine ("1080x1920 at 440 dpi is a tablet: " + CommonUtils.isTablet ());
		Screen.width = 1536; Screen.height = 2048; Screen.dpi = 264;
		Console.WriteLine ("1536x2048 at 264 dpi is a tablet: " + CommonUtils.isTablet ());
		List<int> cards = new List<int> { 1, 2, 3, 4, 5 };
		cards.shuffle ();
		Console.WriteLine ("1 2 3 4 5 shuffled: " + string.Join (" ", cards));
	}

	static void show (string what, GameObject panel) {
		Console.WriteLine (what + ": alpha " + ExampleScene.alpha (panel));
	}
}
