using UnityEngine;

public class StickyBG : MonoBehaviour {

	public Transform cameraTransform;
	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Vector3 is a struct, so this is a copy that must be written back below.
		Vector3 position = gameObject.transform.position;
        // Only the horizontal position follows the camera; height and depth stay as placed.
        position.Set(cameraTransform.position.x, position.y, position.z);
	
		gameObject.transform.position = position;
	
	}
}
