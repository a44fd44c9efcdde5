/*
 * Lets the player choose a stake checked against a balance kept in PlayerPrefs under
 * key_tien_nguoi_choi. capNhatMucCuoc opens the panel, may pay a one-time C10k credit, shows the
 * balance and validates the stored stake. showChon then marks the matching level by adding pref
 * under one of seven holder objects, and onClickChon moves that marker and saves a new stake when
 * the balance allows it. goChon holds the single current marker and is destroyed before each
 * replacement.
 */
using UnityEngine;

public class ChonCuoc : MonoBehaviour {

    public const int C50 = 50;
    public const int C100 = 100;
    public const int C500 = 500;
    public const int C1k = 1000;
    public const int C10k = 10000;
    public const int C100k = 100000;
    public const int C1m = 1000000;

    public ThongBao thongbao;
    public GameObject pref;
    public GameObject go50;
    public GameObject go100;
    public GameObject go500;
    public GameObject go1k;
    public GameObject go10k;
    public GameObject go100k;
    public GameObject go1m;
    GameObject goChon;

    public UILabel label;
	// Use this for initialization
	void Start () {
        
	}

    /// <summary>
    /// Returns the next lower of the seven levels, e.g. C10k gives C1k; C50 stays C50 and any value
    /// outside the table also yields C50.
    /// </summary>
    public static int mucCuocMoi(int mucCuocCu)
    {
        switch (mucCuocCu)
        {
            case C50:
                return C50;
            case C100:
                return C50;
            case C500:
                return C100;
            case C1k:
                return C500;
            case C10k:
                return C1k;
            case C100k:
                return C10k;
            case C1m:
                return C100k;
        }
        return C50;
    }

    public void capNhatMucCuoc()
    {
        gameObject.SetActive(true);
        // A flag of 1 pays C10k once; rewriting it as 2 keeps the credit from being paid again.
        if (PlayerPrefs.GetInt("key_free_cai_5sao",0) == 1)
        {
            PlayerPrefs.SetInt("key_free_cai_5sao", 2);
            PlayerPrefs.SetInt("key_tien_nguoi_choi", PlayerPrefs.GetInt("key_tien_nguoi_choi", HangSo.SO_TIEN_LUC_DAU) + C10k);
            thongbao.hienThongBao(Localization.Get("FreeChip_NhanCHipThanhCong"), 2);
        }
      
        if (goChon != null)
        {
            NGUITools.Destroy(goChon );
        }
        int tien = PlayerPrefs.GetInt("key_tien_nguoi_choi", HangSo.SO_TIEN_LUC_DAU);
        label.text = HamVeString.sTien(tien);
        int mucCuoc = PlayerPrefs.GetInt("key_tien_cuoc", C100);
        // The stake is kept only when the balance exceeds eight times it; e.g. balance 5000 with
        // stake 1000 fails (5000 is not above 8000) and drops to C50, which is not checked itself.
        if (tien > mucCuoc * 8)
        {
                PlayerPrefs.SetInt("key_tien_cuoc", mucCuoc);
        }
        else
        {
            PlayerPrefs.SetInt("key_tien_cuoc", C50);
            mucCuoc = C50;
        }
        showChon(mucCuoc);
    }
    /// <summary>
    /// A stake outside the seven constants adds no marker.
    /// </summary>
    void showChon(int mucCuoc)
    {
        switch (mucCuoc)
        {
            case C50:
                goChon = NGUITools.AddChild(go50, pref);
                break;
            case C100:
                goChon = NGUITools.AddChild(go100, pref);
                break;
            case C500:
                goChon = NGUITools.AddChild(go500, pref);
                break;
            case C1k:
                goChon = NGUITools.AddChild(go1k, pref);
                break;
            case C10k:
                goChon = NGUITools.AddChild(go10k, pref);
                break;
            case C100k:
                goChon = NGUITools.AddChild(go100k, pref);
                break;
            case C1m:
                goChon = NGUITools.AddChild(go1m, pref);
                break;

        }
    }
	// Update is called once per frame
	void Update () {
	
	}
    public void onClickChon(GameObject go, int mucCuoc)
    {
        int tien = PlayerPrefs.GetInt("key_tien_nguoi_choi", HangSo.SO_TIEN_LUC_DAU);
        // Same eight-times rule as capNhatMucCuoc; when it fails the marker and stored stake stay
        // as they were.
        if (tien > mucCuoc*8)
        {
                NGUITools.Destroy(goChon);
                goChon = NGUITools.AddChild(go, pref);
                PlayerPrefs.SetInt("key_tien_cuoc", mucCuoc);

        }
    }
    public void onClickClose()
    {
        gameObject.SetActive(false);
    }
    public void onClickPlay()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("PhongChoi");
    }
}
