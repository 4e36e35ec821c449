/*
 * Button handler that opens the store through the shared GameStateManager instance.
 */
using UnityEngine;

public class StoreButton : MonoBehaviour {

	public void onClick()
	{
		GameStateManager.instance.showStore();	
	}
}
