using UnityEngine;

/// <summary>
/// Drives a settings panel. Two checkboxes are bound to the PlayerPrefs keys "key_dung" and
/// "key_tieng", and the sound checkbox sets NGUITools.soundVolume through its callback. The
/// language toggles between English and Vietnamese; it is saved, applied to Localization, and then
/// the matching flag object is shown and the checkbox texts are refreshed.
/// </summary>
public class Setting : MonoBehaviour {

	public CheckBox chbDung;
	public CheckBox chbTieng;
	public GameObject Vn;
	public GameObject En;
	string ngonngu;

	void Start()
	{
		chbTieng.callBack += amThanh;
		chbDung.addInfo ("key_dung", Localization.Get ("Poupup_Dung"), 1);
		chbTieng.addInfo ("key_tieng", Localization.Get ("Poupup_Tieng"), 1);
		ngonngu = PlayerPrefs.GetString ("key_ngon_ngu", "English");
		showNgonNgu ();
	}

	void showNgonNgu(){
		if (ngonngu == "English") {
			Vn.SetActive (false);
			En.SetActive (true);
		} else {
			Vn.SetActive (true);
			En.SetActive (false);
		}
		chbDung.updateText (Localization.Get ("Poupup_Dung"));
		chbTieng.updateText (Localization.Get ("Poupup_Tieng"));
	}

	public void amThanh(int show){
		NGUITools.soundVolume = show;
	}

	public void onClickClose(){
		gameObject.SetActive (false);
	}

	public void NgonNguClick(){
		if (ngonngu == "English") {
			ngonngu = "Vietnamese";
		} else {
			ngonngu = "English";
		}
		PlayerPrefs.SetString ("key_ngon_ngu", ngonngu);
		Localization.language = ngonngu;
		showNgonNgu ();
	}
}
