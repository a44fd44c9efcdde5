/*
 * Settles a finished round among four seats and shows the outcome. URoi credits seat nguoiU, while
 * HetVan ranks all four by soDiem and settles by rank. Both add a rank badge through addThuHang
 * and an amount label through hienTien for each affected seat, then schedule hienNutVanMoi five
 * seconds later. The seat list is built lazily from may1, may2, may3 and nguoiChoi and kept in
 * listNguoiChoi, so HetVan's sorted order carries into later calls.
 */
using UnityEngine;
using System.Collections.Generic;

public class KetThucVan : MonoBehaviour {
    public GameObject nutVanMoi;
    public BanChoi phongChoi;
    public NguoiChoi nguoiChoi;
    public May may1;
    public May may2;
    public May may3;
    public GameObject prefabU;
    public GameObject prefabNhat;
    public GameObject prefabNhi;
    public GameObject prefabBa;
    public GameObject prefabBet;
    public GameObject prefabMon;
    public GameObject ketQua;
    public GameObject congTien;
    public GameObject truTien;
    List<ChoNgoi> listNguoiChoi;
    // Use this for initialization
    void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
    public void URoi(ChoNgoi nguoiU)
    {
        nutVanMoi.SetActive(false);
        HamVeGameObject.RemoveAllChild(ketQua);
        if (listNguoiChoi == null)
        {
            listNguoiChoi = new List<ChoNgoi>();
            listNguoiChoi.Add(may1);
            listNguoiChoi.Add(may2);
            listNguoiChoi.Add(may3);
            listNguoiChoi.Add(nguoiChoi);
        }
        // With three entries in nguoiU.lBaiAn, phongChoi.nguoiDanhTruoc alone pays 15 × TienCuoc
        // and gets no badge. Otherwise each other seat pays 5 × TienCuoc and gets badge 4. Either
        // way nguoiU collects 15 × TienCuoc, e.g. TienCuoc 100 gives 1500, matching three payments
        // of 500.
        if (nguoiU.lBaiAn.Count == 3)
        {
            hienTien(phongChoi.nguoiDanhTruoc, phongChoi.TienCuoc * 5*3*-1);
            phongChoi.nguoiDanhTruoc.Tien -= phongChoi.TienCuoc * 5 * 3;
        }
        else
        {
            for (int i = 0; i < listNguoiChoi.Count; i++)
            {
                if (listNguoiChoi[i] != nguoiU)
                {
                    addThuHang(listNguoiChoi[i], 4);
                    hienTien(listNguoiChoi[i], phongChoi.TienCuoc * 5 * -1);
                    listNguoiChoi[i].Tien -= phongChoi.TienCuoc * 5;
                }
            }
        }
        addThuHang(nguoiU, 0);
        hienTien(nguoiU, phongChoi.TienCuoc * 5 * 3);
        nguoiU.Tien += phongChoi.TienCuoc * 5 * 3;
        // Invoke finds the method by its name string, so renaming hienNutVanMoi would leave the
        // button hidden.
        Invoke("hienNutVanMoi", 5);
    }
    /// <summary>
    /// Shows the new-round button again and asks SanhCho for an interstitial ad.
    /// </summary>
    void hienNutVanMoi()
    {
        nutVanMoi.SetActive(true);
        SanhCho.showInterstitialAd("ket thuc van");
    }
    public ChoNgoi HetVan()
    {
        nutVanMoi.SetActive(false);
        Invoke("hienNutVanMoi", 5);
        // Removes at most the first two children of ketQua.
        if (ketQua.transform.childCount > 0)
        {   
            NGUITools.Destroy(ketQua.transform.GetChild(0).gameObject);
            if (ketQua.transform.childCount > 0)
                NGUITools.Destroy(ketQua.transform.GetChild(0).gameObject);
        }
        if (listNguoiChoi == null)
        {
            listNguoiChoi = new List<ChoNgoi>();
            listNguoiChoi.Add(may1);
            listNguoiChoi.Add(may2);
            listNguoiChoi.Add(may3);
            listNguoiChoi.Add(nguoiChoi);
        }

        // Exchange sort into ascending soDiem, with ties going to the lower sttHa; index 0 ends up
        // with the lowest score and is paid as the winner.
        for(int i = 0; i < listNguoiChoi.Count-1; i++)
        {
            for (int j = i + 1; j < listNguoiChoi.Count; j++)
            {
                if (listNguoiChoi[i].soDiem() >  listNguoiChoi[j].soDiem() 
                    || (listNguoiChoi[i].soDiem() ==  listNguoiChoi[j].soDiem()
                    && listNguoiChoi[i].sttHa > listNguoiChoi[j].sttHa))
                {
                    ChoNgoi cho = listNguoiChoi[i];
                    listNguoiChoi[i] = listNguoiChoi[j];
                    listNguoiChoi[j] = cho;
                }
            }
        }

        int tongTienThuong = 0;
        // A seat at sorted index i with under 1000 points pays i × TienCuoc and gets badge i+1; at
        // 1000 or more it pays 4 × TienCuoc with badge 5. E.g. TienCuoc 100 and all under 1000:
        // payments 100, 200 and 300, so the winner receives 600.
        for (int i =1; i < listNguoiChoi.Count; i++)
        {
            if(listNguoiChoi[i].soDiem() < 1000)
            {
                tongTienThuong += phongChoi.TienCuoc * i;
                addThuHang(listNguoiChoi[i], i+1);
                hienTien(listNguoiChoi[i], phongChoi.TienCuoc * i * -1);
                listNguoiChoi[i].Tien -= phongChoi.TienCuoc * i;
            }
            else
            {
                tongTienThuong += phongChoi.TienCuoc * 4;
                addThuHang(listNguoiChoi[i],5);
                hienTien(listNguoiChoi[i], phongChoi.TienCuoc * 4 * -1);
                listNguoiChoi[i].Tien -= phongChoi.TienCuoc * 4;
            }
        }
        addThuHang(listNguoiChoi[0],1);
        hienTien(listNguoiChoi[0], tongTienThuong);
        listNguoiChoi[0].Tien += tongTienThuong;
        return listNguoiChoi[0];

    }
    /// <summary>
    /// Badge numbers 0 to 5 map to prefabs; any other number falls back to prefabMon.
    /// </summary>
    GameObject getPrefab(int thuHang)
    {
        switch (thuHang)
        {
            case 0:
                return prefabU;
            case 1:
                return prefabNhat;
            case 2:
                return prefabNhi;
            case 3:
                return prefabBa;
            case 4:
                return prefabBet;
            case 5:
                return prefabMon;
        }
        return prefabMon;
    }
    void hienTien(ChoNgoi choNgoi, int tien)
    {
        GameObject prefabTien;
        // A zero amount uses congTien.
        if (tien < 0)
        {
            prefabTien = truTien;
        }
        else
        {
            prefabTien = congTien;
        }

        GameObject goTien;
        // Seats with isMay set get the label under their own ketQua at half scale; any other seat
        // uses this object's ketQua at full scale.
        if (choNgoi.isMay)
        {
            goTien = NGUITools.AddChild(choNgoi.ketQua, prefabTien);
            goTien.transform.localScale = new Vector3(0.5f, 0.5f,0.5f);
        }
        else
        {
            goTien = NGUITools.AddChild(ketQua, prefabTien);
        }
        goTien.GetComponent<TextTien>().addText(tien);
        // IDs 0 and 2 get fixed offsets. IDs 1 and 3 start at y -40 and are moved by iTween to y
        // 0.2 over two seconds, then xoaTien is called on this object. Any other ID keeps the
        // position AddChild gave it.
        if (choNgoi.ID == 0)
        {
            goTien.transform.localPosition = new Vector3(-10, 56, 0); ;
        }
        if (choNgoi.ID == 1)
        {
            goTien.transform.localPosition = new Vector3(0, -40,0); ;
            iTween.MoveTo(goTien, iTween.Hash("y", 0.2f,
            "time", 2f,
            "oncomplete", "xoaTien",
            "oncompleteparams", goTien,
            "oncompletetarget", gameObject));
        }
        if (choNgoi.ID == 2)
        {
            goTien.transform.localPosition = new Vector3(0, 30,0); ;
        }
        if (choNgoi.ID == 3)
        {
            goTien.transform.localPosition = new Vector3(0, -40, 0); ;
            iTween.MoveTo(goTien, iTween.Hash("y", 0.2f,
            "time", 2f,
            "oncomplete", "xoaTien",
            "oncompleteparams", goTien,
            "oncompletetarget", gameObject));
        }
    }
    public void xoaTien(object obj)
    {
    }

    /// <summary>
    /// Uses the same parent and scale rule as hienTien for the rank badge.
    /// </summary>
    void addThuHang(ChoNgoi choNgoi, int thuHang)
    {
        if (choNgoi.isMay)
        {
            GameObject goTien = NGUITools.AddChild(choNgoi.ketQua, getPrefab(thuHang));
            goTien.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        else
        {
            NGUITools.AddChild(ketQua, getPrefab(thuHang));
        }
    }
}
