using UnityEngine;

/// <summary>
/// Spins its GameObject with iTween by repeating a linear turn to 180° on Z over intTocdo seconds,
/// and resets the rotation to identity at each completion.
/// </summary>
public class QuayTron : MonoBehaviour {

	Vector3 Rotate2;
	public int intTocdo = 1;

	void Start () {
		Rotate2 = new Vector3 (0f, 0f, 180f);
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", Rotate2, "time", intTocdo, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "oncomplete", "onReStart", "oncompletetarget", gameObject));
	}

	void onReStart () {
		transform.localRotation = Quaternion.identity;
	}

	void Update () {
	
	}
}
