/*
 * Counts rounds in a static iSoVan shared by every instance. Once iSoVanPhaiChoi rounds are
 * reached it enables the gift button's BoxCollider. A click then resets the count and adds a
 * random reward to nguoiChoi.Tien.
 */
using UnityEngine;

public class Qua : MonoBehaviour {
    public UIButton nutQUa;
    public UILabel labelQua;

    public NguoiChoi nguoiChoi;
    public int iSoVanPhaiChoi = 10;
    public static int iSoVan = 0;

    // Use this for initialization
    void Start () {
	
	}
    public void themVan()
    {
        iSoVan++;
        labelQua.text = iSoVan + "/" + iSoVanPhaiChoi;
        if (iSoVan >= iSoVanPhaiChoi)
        {
            nutQUa.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
    }
    public void onclick()
    {
        // The count is checked again, so a click before the threshold does nothing.
        if (iSoVan >= iSoVanPhaiChoi)
        {
            iSoVan = 0;
            labelQua.text = "0/" + iSoVanPhaiChoi;
            nutQUa.gameObject.GetComponent<BoxCollider>().enabled = false;
            nhanQua();
        }

    }
    public void nhanQua()
    {
        // Integer Random.Range excludes 1000, giving 0 to 999. Of those 1000 values, 2 pay 10000,
        // 67 pay 5000, 100 pay 2000, 130 pay 1000, 300 pay 500, 250 pay 200 and the remaining 151
        // pay 100.
        int ngau = UnityEngine.Random.Range(0, 1000);
        int quaThuong = 100;
        if(ngau > 997)
        {
            quaThuong = 10000;
        }else if (ngau > 930)
        {
            quaThuong = 5000;
        }
        else if (ngau > 830)
        {
            quaThuong = 2000;
        }
        else if (ngau > 700)
        {
            quaThuong = 1000;
        }
        else if (ngau > 400)
        {
            quaThuong = 500;
        }
        else if (ngau > 150)
        {
            quaThuong = 200;
        }
        nguoiChoi.Tien += quaThuong;
        ThongBao.thongBao.hienThongBao(string.Format(Localization.Get("ThongBao_NhanQua"), quaThuong), 5);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
