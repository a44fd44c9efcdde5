/*
 * Runs two components on their own, with no scene: UIViewport placing a camera between two corner
 * transforms, and QuayTron turning repeatedly over time. The screen size is static, so it is
 * restored in finally.
 */
using UnityEngine;
using Xunit;

/// <summary>Components with no known place in a scene, run on the engine stand-in.</summary>
public class ThanhPhanTest
{
	[Fact]
	public void UIViewport_datVungCameraTheoHaiGoc()
	{
		Screen.width = 1000;
		Screen.height = 800;
		try {
			Camera nguon = new GameObject("nguon").AddComponent<Camera>();
			nguon.orthographicSize = 400;
			nguon.transform.position = new Vector3(500, 400);
			GameObject go = new GameObject("viewport");
			go.AddComponent<Camera>().enabled = false;
			UIViewport vp = go.AddComponent<UIViewport>();
			vp.sourceCamera = nguon;
			vp.fullSize = 2;
			vp.topLeft = new GameObject("tl").transform;
			vp.topLeft.position = new Vector3(100, 700);
			vp.bottomRight = new GameObject("br").transform;
			vp.bottomRight.position = new Vector3(500, 300);
			Engine.Step(0.05f);
			Camera cam = go.GetComponent<Camera>();
			// Orthographic size 400 on a 1000 × 800 screen maps world points to pixels. The
			// corners at x 100–500 and y 300–700 give x 0.1, width 0.4, y 0.375 and height 0.5,
			// and the size is fullSize × height, 2 × 0.5 = 1.
			Assert.Equal(new Rect(0.1f, 0.375f, 0.4f, 0.5f), cam.rect);
			Assert.Equal(1f, cam.orthographicSize);
			Assert.True(cam.enabled);
			// When a corner goes inactive, the camera is switched off.
			vp.topLeft.gameObject.SetActive(false);
			Engine.Step(0.05f);
			Assert.False(cam.enabled);
		} finally {
			Screen.width = 1280;
			Screen.height = 720;
		}
	}

	[Fact]
	public void QuayTron_quayLapLai()
	{
		QuayTron quay = new GameObject("quay").AddComponent<QuayTron>();
		Engine.Step(0.05f);
		Engine.Run(quay.intTocdo / 2f);
		// Half of intTocdo brings the turn to about 90°. A little longer and the angle starts low
		// again, then keeps rising.
		Assert.InRange(quay.transform.localRotation.eulerAngles.z, 89f, 91f);
		Engine.Run(quay.intTocdo / 2f + 0.1f);
		float z = quay.transform.localRotation.eulerAngles.z;
		Assert.InRange(z, 1f, 30f);
		Engine.Step(0.05f);
		Assert.True(quay.transform.localRotation.eulerAngles.z > z);
	}
}
