/*
 * Static UI and data helpers: a tablet check based on screen size, enum listing, RectTransform
 * offsets, showing and hiding through a CanvasGroup, recursive child lookup by name, short
 * currency text and an in-place list shuffle. The helpers are independent and share no state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class CommonUtils {
    
	
	public static bool isTablet(){

		float screenWidth = Screen.width;
		float screenHeight = Screen.height;
		float screenDPI = Screen.dpi;
		// Unity reports 0 when the DPI is unknown, and the division below needs a non-zero DPI.
		if (screenDPI == 0)
			return false;
		// Screen diagonal in inches. For example, 1080x1920 at 320 dpi gives sqrt(3.375² + 6²) ≈
		// 6.88, which counts as a tablet.
		double size = Math.Sqrt (Math.Pow (screenWidth / screenDPI, 2) + Math.Pow (screenHeight / screenDPI, 2));

		return size >= 6;
	}

	public static IEnumerable<T> GetValues<T>() {
		return (T[])Enum.GetValues(typeof(T));
	}

	public static void ChangeOffset (GameObject gameObj, float x, float y)
	{
		RectTransform rect = gameObj.GetComponent <RectTransform>(); 
		rect.offsetMin = new Vector2(x, y); 
		rect.offsetMax = new Vector2(x, y); 
	}

	// Hides through the CanvasGroup, not SetActive, so that the dialog's scripts and Animator keep running.
	public static void ShowDialog (GameObject dialog, bool show)
	{
		CanvasGroup group = dialog.GetComponent <CanvasGroup>();
		group.alpha = show ? 1 : 0;
		group.interactable = show;
		group.blocksRaycasts = show;
	}

	public static GameObject getChildGameObject(GameObject fromGameObject, string withName) {
		
		int count = fromGameObject.transform.childCount;
		
		List<Transform> children = new List<Transform>();
		
		for (int index = 0; index < count; index++) {
			children.Add(fromGameObject.transform.GetChild(index));
		}
		
		// Depth-first: a child's own name is checked before its subtree, so the first match in
		// that order wins. Returns null if no child matches.
		foreach (Transform child in children) {
			
			if(child.gameObject.name == withName){
				return child.gameObject;
			}
			
			GameObject childObject = getChildGameObject(child.gameObject, withName);
			if(childObject != null){
				return childObject;
			}			
		}

		return null;
	}

	public static string getShortCurrencyValue(int src){
		
		string result = src.ToString ();
		
		// Integer division truncates, so 1,999,999 becomes "1M". Values under 1000, including
		// negatives, keep all their digits.
		if (src >= 1000000000) {
			src /= 1000000000;
			result = src + "B";
		} else if (src >= 1000000) {
			src /= 1000000;
			result = src + "M";
		} else if (src >= 1000) {
			src /= 1000;
			result = src + "K";
		}
		
		return result;
	}

	public static void shuffle<T>(this IList<T> list)  
	{  
		int n = list.Count;  
		System.Random rng = new System.Random();  
		
		// Fisher–Yates from the end: each pass swaps a random index below n into the last unfixed
		// slot.
		while (n > 1) {  
			int k = (rng.Next(0, n) % n);  
			n--;  
			T value = list[k];  
			list[k] = list[n];  
			list[n] = value;  
		}  
	}
}
