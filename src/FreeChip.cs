using UnityEngine;

/// <summary>
/// Free chip popup. Its reward sets key_free_cai_5sao to 1, which ChonCuoc.capNhatMucCuoc pays out
/// once at the next Play Now.
/// </summary>
public class FreeChip : MonoBehaviour {

	public void show(){
		gameObject.SetActive (true);
	}

	public void onClickNhan(){
		// Only a flag that was never set is raised; 2 means the chips were already paid.
		if (PlayerPrefs.GetInt (HangSo.KEY_FREE_CAI_5SAO, 0) == 0) {
			PlayerPrefs.SetInt (HangSo.KEY_FREE_CAI_5SAO, 1);
		}
		gameObject.SetActive (false);
	}

	public void onClickClose(){
		gameObject.SetActive (false);
	}
}
