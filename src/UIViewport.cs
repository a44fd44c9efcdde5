/*
 * Each frame after updates, projects the two anchor transforms through sourceCamera and fits this
 * camera's viewport rect to the box between them. orthographicSize scales with the box's share of
 * screen height, and the camera runs only while topLeft is active.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour {
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start () {
		mCam = GetComponent<Camera> ();
		if (sourceCamera == null) {
			sourceCamera = Camera.main;
		}
	}

	void LateUpdate () {
		if (topLeft != null && bottomRight != null) {
			if (topLeft.gameObject.activeInHierarchy) {
				Vector3 tl = sourceCamera.WorldToScreenPoint (topLeft.position);
				Vector3 br = sourceCamera.WorldToScreenPoint (bottomRight.position);
				Rect vung = new Rect (tl.x / Screen.width, br.y / Screen.height,
					(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
				// A box half the screen tall gives half of fullSize.
				float kichThuoc = fullSize * vung.height;
				if (vung != mCam.rect) {
					mCam.rect = vung;
				}
				if (mCam.orthographicSize != kichThuoc) {
					mCam.orthographicSize = kichThuoc;
				}
				mCam.enabled = true;
			} else {
				mCam.enabled = false;
			}
		}
	}
}
