/*
 * Destroys every child of a GameObject through NGUITools.Destroy, looping while any child remains.
 */
using UnityEngine;

public class HamVeGameObject {

	public static void RemoveAllChild(GameObject go){
		while(go.transform.childCount>0){
			NGUITools.Destroy(go.transform.GetChild(0).gameObject);
		}
	}
}
