/*
 * Shows a panel that fills dsbai with a seat's lBaiTrenTay. SapXepPhomCa gets that list by ref, so
 * the seat's own list may be reordered or replaced first. onClik clears dsbai and hides the panel.
 */
using UnityEngine;

public class DebugShowListCard : MonoBehaviour {
    public DanhSachBai dsbai;
    public void showBai(ChoNgoi chongoi)
    {
        gameObject.SetActive(true);
        dsbai.xoaHetBai();
        SapXep.SapXepPhomCa(ref chongoi.lBaiTrenTay, chongoi.lBaiAn,false);
        dsbai.themDsBai(chongoi.lBaiTrenTay, false);
    }
    public void onClik()
    {
        dsbai.xoaHetBai();
        gameObject.SetActive(false);
    }
	// Use this for initialization
	void Start () {

    }

    // Update is called once per frame
    void Update () {
	
	}
}
