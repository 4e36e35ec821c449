/*
 * Checks the game's scripts through the scene ExampleScene builds, with xUnit making a fresh scene
 * for each test in the constructor. Printed effects such as sounds and animator triggers are
 * caught by swapping the console writer, and state is read from panels' CanvasGroup alpha, their
 * MessageText, activeSelf and positions. Tests run one at a time because the console, Screen,
 * Input and Application.platform are static and shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

// The stand-ins keep the console, Screen, Input and Application.platform in static state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	readonly ExampleScene scene;

	/// <summary>
	/// xUnit constructs the class anew for each test; platform and keys are reset first because the
	/// escape theory leaves Android and a pressed Escape behind.
	/// </summary>
	public GameTests () {
		Application.platform = RuntimePlatform.LinuxPlayer;
		Input.keysDown.Clear ();
		scene = ExampleScene.build ();
	}

	static string output (Action act) {
		TextWriter console = Console.Out;
		StringWriter writer = new StringWriter ();
		// The old writer comes back in finally even if act throws; the captured text ends in a
		// newline, which callers Trim.
		Console.SetOut (writer);
		try {
			act ();
		} finally {
			Console.SetOut (console);
		}
		return writer.ToString ();
	}

	[Fact]
	public void buttonsPlayTheirClickSounds () {
		Assert.Equal ("PlaySound click_positive", output (scene.positiveButton.onClick.Invoke).Trim ());
		Assert.Equal ("PlaySound click_negative", output (scene.negativeButton.onClick.Invoke).Trim ());
	}

	[Fact]
	public void storeButtonOpensTheStoreAndCloseButtonClosesIt () {
		CanvasGroup store = scene.storeDialog.GetComponent<CanvasGroup> ();
		// After Start the store is hidden and takes no input: alpha 0, not interactable, no
		// raycasts.
		Assert.Equal ((0f, false, false), (store.alpha, store.interactable, store.blocksRaycasts));
		scene.storeButton.onClick.Invoke ();
		Assert.Equal ((1f, true, true), (store.alpha, store.interactable, store.blocksRaycasts));
		scene.closeButton.onClick.Invoke ();
		Assert.Equal (0, store.alpha);
	}

	[Theory]
	[InlineData (RuntimePlatform.Android, 0)]
	[InlineData (RuntimePlatform.LinuxPlayer, 1)]
	public void escapeClosesTheStoreOnAndroidOnly (RuntimePlatform platform, float expected) {
		// The store is opened first, so alpha 1 means Escape was ignored and 0 that it closed the
		// store.
		scene.storeButton.onClick.Invoke ();
		Application.platform = platform;
		Input.keysDown.Add (KeyCode.Escape);
		scene.send ("Update");
		Assert.Equal (expected, ExampleScene.alpha (scene.storeDialog));
	}

	[Fact]
	public void dialogStartsHiddenWithItsMessageAndShows () {
		Assert.Equal (0, ExampleScene.alpha (scene.dialog));
		// Start is expected to have copied message into the MessageText child.
		Assert.Equal (scene.dialog.GetComponent<DialogController> ().message, ExampleScene.text (scene.dialog));
		scene.dialog.GetComponent<DialogController> ().showDialog ();
		Assert.Equal (1, ExampleScene.alpha (scene.dialog));
	}

	[Fact]
	public void messagePanelShowsTheRestoreResult () {
		MessagePanelManager panel = scene.messagePanel.GetComponent<MessagePanelManager> ();
		Assert.Equal ("SetTrigger show", output (panel.restoreSucceededMessage).Trim ());
		Assert.Equal ("Purchases Successfully Restored!", ExampleScene.text (scene.messagePanel));
		Assert.Equal ("SetTrigger show", output (panel.restoreFailedMessage).Trim ());
		Assert.Equal ("Failed to Restore Purchases!", ExampleScene.text (scene.messagePanel));
	}

	[Fact]
	public void spinnerStartsHiddenAndShowsAndHides () {
		Assert.False (scene.spinner.spinnerDisplayPanel.activeSelf);
		scene.spinner.showSpinner ();
		Assert.True (scene.spinner.spinnerDisplayPanel.activeSelf);
		scene.spinner.hideSpinner ();
		Assert.False (scene.spinner.spinnerDisplayPanel.activeSelf);
	}

	[Fact]
	public void propIsDestroyedOnlyAfterItWasSeen () {
		scene.shownProp.SendMessage ("OnBecameVisible");
		scene.shownProp.SendMessage ("OnBecameInvisible");
		scene.hiddenProp.SendMessage ("OnBecameInvisible");
		// The objects are tested through the implicit bool operator, which is false after Destroy.
		Assert.False (scene.shownProp);
		Assert.True (scene.hiddenProp);
	}

	[Fact]
	public void backgroundFollowsTheCameraAlongXOnly () {
		scene.mainCamera.transform.position = new Vector3 (7.5f, -3, -10);
		scene.send ("Update");
		Assert.Equal (new Vector3 (7.5f, 2, 10), scene.background.transform.position);
	}

	[Fact]
	public void cypherDecryptsOnlyUnderItsOwnKey () {
		byte[] key = Encoding.ASCII.GetBytes ("example key 0001");
		string saved = Cypher.encrypt ("{\"topScore\":120}", key);
		Assert.Equal ("{\"topScore\":120}", Cypher.decrypt (saved, key));
		// wrong stays null when the other key makes decrypt throw, so either a throw or a
		// different string passes.
		string wrong = null;
		try {
			wrong = Cypher.decrypt (saved, Encoding.ASCII.GetBytes ("example key 0002"));
		} catch (CryptographicException) {
		}
		Assert.NotEqual ("{\"topScore\":120}", wrong);
	}

	[Theory]
	[InlineData (999, "999")]
	[InlineData (1500, "1K")]
	[InlineData (2500000, "2M")]
	[InlineData (2000000000, "2B")]
	public void shortCurrencyValueUsesTheLargestUnit (int value, string expected) {
		Assert.Equal (expected, CommonUtils.getShortCurrencyValue (value));
	}

	[Theory]
	[InlineData (1080, 1920, 440, false)]
	[InlineData (1536, 2048, 264, true)]
	[InlineData (1080, 1920, 0, false)]
	public void tabletIsSixInchesOrMore (int width, int height, float dpi, bool expected) {
		// The zero-dpi case must come out false as well.
		Screen.width = width;
		Screen.height = height;
		Screen.dpi = dpi;
		Assert.Equal (expected, CommonUtils.isTablet ());
	}

	[Fact]
	public void childGameObjectIsFoundAtAnyDepthOrNull () {
		// These objects are outside the scene; SetParent builds root, child and grandchild two
		// levels deep.
		GameObject root = new GameObject ("Root"), child = new GameObject ("Child"), grandchild = new GameObject ("Grandchild");
		child.transform.SetParent (root.transform);
		grandchild.transform.SetParent (child.transform);
		Assert.Same (grandchild, CommonUtils.getChildGameObject (root, "Grandchild"));
		Assert.Null (CommonUtils.getChildGameObject (root, "Missing"));
	}

	[Fact]
	public void shuffleKeepsTheSameItems () {
		List<int> items = Enumerable.Range (1, 20).ToList ();
		items.shuffle ();
		// Sorting first makes the check ignore order, so it passes for any permutation of 1 to 20.
		Assert.Equal (Enumerable.Range (1, 20), items.OrderBy (item => item));
	}

	[Fact]
	public void changeOffsetSetsBothOffsets () {
		GameObject panel = new GameObject ("Panel");
		// The RectTransform is a second component beside the plain Transform the GameObject
		// constructor made.
		RectTransform rect = panel.AddComponent<RectTransform> ();
		CommonUtils.ChangeOffset (panel, 4, -2);
		Assert.Equal ((new Vector2 (4, -2), new Vector2 (4, -2)), (rect.offsetMin, rect.offsetMax));
	}
}
