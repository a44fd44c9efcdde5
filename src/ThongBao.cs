using UnityEngine;

public class ThongBao : MonoBehaviour {
	
	[SerializeField]protected UILabel Msg;
	[SerializeField]protected UISprite Nen;

	public static  ThongBao thongBao;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void hienThongBao(string thongBao,float time = 2)
	{
		Msg.text = thongBao;
		// Cancelling the pending hide gives a new notice its full time, so an older timer cannot
		// hide it early.
		CancelInvoke("anThongBao");
		Invoke ("anThongBao", time);
		gameObject.SetActive (true);
	}

	void anThongBao()
	{
		gameObject.SetActive (false);
	}
}
