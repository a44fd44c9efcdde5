using UnityEngine;

/// <summary>
/// Helpers for UnityEngine GameObjects.
/// </summary>
public class HamVeGameObje {

	public static void RemveAllChild(GameObject go){
		// Destroying child 0 repeatedly relies on childCount dropping after each destroy.
		while(go.transform.childCount>0){
			NGUITools.Destroy(go.transform.GetChild(0).gameObject);
		}
	}
}
