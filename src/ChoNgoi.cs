/*
 * Models one seat at the table: its money, its score, and its lists of cards in hand, played and
 * taken, plus the NGUI views that show them. A round runs vanMoi to clear state, chiaBai to
 * receive a hand, then bocNoc or an, then danh; each step updates the lists and reports to
 * banChoi. haPhom lays melds found by SapXep into phomHa and marks those cards in the shared
 * BanChoi.mangCacBaiDaDanh. For a computer seat (isMay), haPhom also sends leftover cards onto
 * laid melds through guiBai and ends the round when the hand empties.
 */
using UnityEngine;
using System.Collections.Generic;


public class ChoNgoi : MonoBehaviour
{
    public string Ten = string.Empty;
    public int tien=1000;
    [SerializeField]
    protected BanChoi banChoi;
    [SerializeField]
    protected GameObject baiTayUp;
    public int ID;
    public GameObject PrefabBai;
    public GameObject PrefabBaiUp;
    public int trangThai;
    public bool isMay=false;
    int diem;
    public BC baiBoc = null;
    public List<BC> lBaiTrenTay; //Danh sach cac la bai tren tay
    public List<BC> lBaiDanh; //Danh sach Bai danh
    public List<BC> lBaiAn;
    public UIGrid baiUp;
    public DanhSachBai dsBaiDanh;
    public DanhSachBai dsBaiAn;
    public DanhSachBai dsBaiTay;
    int sophom;
    public List<DanhSachBai> phomHa;
    public int sttHa;
    public UILabel tienLable;
    public GameObject ketQua;


    void Start ()
    {
        if (isMay) {
            // A computer seat starts with a random multiple of the stored stake, between 26 and
            // 167 times it.
            Tien = UnityEngine.Random.Range (26, 168)*UnityEngine.PlayerPrefs.GetInt("key_tien_cuoc",ChonCuoc.C50); 
        }
        capNhatTien ();
    }

    public void capNhatTien ()
    {
        if (isMay) {
            tienLable.text = HamVeString.sTien (Tien);
        } else {
            // Only the human seat saves its balance, which NguoiChoi.Start reads back.
            UnityEngine.PlayerPrefs.SetInt ("key_tien_nguoi_choi", tien);
            tienLable.text = Tien.ToString ();
        }
    }

    public int Tien {
        get {
            return tien;
        }
        set {
            this.tien = value;
            // Negative balances are clamped to zero, and every set refreshes the label.
            if (tien <= 0)
                tien = 0;
            capNhatTien ();
        }
    }

    public int soDiem ()
    {
        // A hand of nine or more scores a flat 1000. Otherwise the score is the sum of So; for
        // example, 3, 7 and 12 give 22.
        if (lBaiTrenTay.Count >= 9)
            return 1000;
        int so = 0;
        for (int i = 0; i < lBaiTrenTay.Count; i++)
            so += lBaiTrenTay [i].So;
        return so;
    }

    public void haPhom (BaiPhom _baiPhom=null)
    {
        // Takes the table's next laying order and increments the shared counter.
        sttHa = banChoi.demNguoiHaphom++;
        BaiPhom allPhom;
        if (_baiPhom != null)
            allPhom = _baiPhom;
        else
            allPhom = SapXep.SapXepPhomCa (ref lBaiTrenTay, lBaiAn);

        /***** Ha Phom *******/
        for (int i = 0; i < allPhom.phom.soPhom (); i++) {
            // sophom keeps counting across calls, so a later call fills the next phomHa slot. The
            // seat joins banChoi.listHaPhom only when its first meld is laid.
            phomHa [sophom].themDsBai (allPhom.phom.cacPhom ().boBai [i],false);
            if (sophom == 0)
                banChoi.listHaPhom.Add (this);
            sophom++;
        }
        /***** Cap nhat Cay Da Danh *******/
        List<BC> timDuocBai = allPhom.phom.cacPhom ().getboBai ();

        /***** Xoa Nhung cay da danh ***/
        for (int i = 0; i < timDuocBai.Count; i++) {
            // Marks each laid card in the shared grid, indexed by Chat and then So − 1, and
            // removes it from the hand by matching Chat and So.
            BanChoi.mangCacBaiDaDanh [timDuocBai[i].Chat] [timDuocBai[i].So-1]=1;
            HamVeMang.xoaBC (ref lBaiTrenTay, timDuocBai [i]);
        }

        dsBaiDanh.moList ();

        if (dsBaiAn != null)
            dsBaiAn.xoaHetBai ();

        // The human's hand view is rebuilt. A computer seat sends cards only once it has laid at
        // least one meld.
        if (!isMay)
            dsBaiTay.themDsBai (lBaiTrenTay, true);
        else {
            if (sophom > 0)
                guiBai (ref lBaiTrenTay);

            // An emptied hand is revealed and ends the round, unless the round has already ended.
            if (lBaiTrenTay.Count <= 0) {
                haBai ();
                if(!banChoi.isKetThucVan)
                    banChoi.uRoi(this);
            }
        }
    }

    public bool guiDenMotPhom (ref List<BC> baiGui, DanhSachBai dsPhom)
    {
        List<BC> dsBaiCoTheGui = new List<BC> ();

        if (dsPhom.listBai.Count > 0) {
            // TimCayGui.dsGui picks the cards from baiGui that fit this meld. Each one is shown,
            // marked as played and removed from baiGui by reference, so the next meld tried sees
            // the shorter list.
            dsBaiCoTheGui = TimCayGui.dsGui (baiGui, dsPhom.listBc);
            for (int i = 0; i < dsBaiCoTheGui.Count; i++) {
                dsPhom.themBai (taoBai(dsBaiCoTheGui [i],this.gameObject),false);
                dsPhom.sapXepLaiBai ();
                BanChoi.mangCacBaiDaDanh [dsBaiCoTheGui [i].Chat] [dsBaiCoTheGui [i].So - 1] = 1;
                HamVeMang.xoaBC (ref baiGui, dsBaiCoTheGui [i]);
            }
        }
        return dsBaiCoTheGui.Count > 0;
    }

    public bool guiDenMotBai (ref List<BC> baiGui, ChoNgoi choGui)
    {
        bool daDanh = false;
        if (lBaiTrenTay.Count > 0) {
            // Sorts ascending, then tries all three of choGui's meld slots in order, even after
            // one accepts a card.
            SapXep.SapXepTuNhoDenTo (ref baiGui);
            if (guiDenMotPhom (ref baiGui, choGui.phomHa [0]))
                daDanh = true;
            if (guiDenMotPhom (ref baiGui, choGui.phomHa [1]))
                daDanh = true;
            if (guiDenMotPhom (ref baiGui, choGui.phomHa [2]))
                daDanh = true;
        }
        return daDanh;
    }

    public bool guiBai (ref List<BC> baiGui)
    {
        bool daDanh=false;
        // Tries every seat that has laid melds, this one included, and returns true if any card
        // was sent.
        for (int i = 0; i < banChoi.listHaPhom.Count; i++) {
            if(guiDenMotBai (ref baiGui,banChoi.listHaPhom[i]))
                daDanh=true;
        }
        return daDanh;
    }


    public void haBai ()
    {
        // Hides the face-down hand graphic so the face-up hand shows in its place.
        if(baiTayUp!=null)
            baiTayUp.SetActive (false);
        
        dsBaiTay.themDsBai (lBaiTrenTay, false);
        dsBaiTay.moList ();
    }

    private void xoaPhomHa ()
    {
        sophom = 0;
        phomHa [0].xoaHetBai ();
        phomHa [1].xoaHetBai ();
        phomHa [2].xoaHetBai ();
    }

    public virtual void vanMoi ()
    {
		// The per-round lists are replaced with new instances, so any outside references to the
		// old lists keep their old contents.
		if(ketQua!=null){
			HamVeGameObject.RemoveAllChild(ketQua);
		}
		baiBoc = null;
		lBaiTrenTay = new List<BC>();
		lBaiDanh = new List<BC> ();
		lBaiAn = new List<BC>();
		dsBaiDanh.xoaHetBai ();
        dsBaiTay.xoaHetBai ();
        dsBaiTay.xoaHetBai ();
        xoaPhomHa ();
        if(baiTayUp!=null)
            baiTayUp.SetActive (true);
        sttHa = 0;
    }

    public void removeBaiUp(){
        NGUITools.Destroy (baiUp.GetChild (0).gameObject);
    }


    void Update ()
    {
    }
    public virtual void chiaBai (List<BC> _listBai)
    {
        this.lBaiTrenTay = _listBai;
    }

    public void chon (bool chon)
    {

    }

    public void bocNoc ()
    {
        trangThai = HangSo.BOC_BAI;

        // Draws from the shared static deck, which advances its read position.
        BC bai = BanChoi.bobai.chia ();

        lBaiTrenTay.Add (bai);

        banChoi.Boc (this,bai);
    }

    public void biAn (BC _cardAn)
    {
        lBaiDanh.Remove (_cardAn);
        dsBaiDanh.xoaBai (_cardAn,false);
    }

    public void an (Bai _baiAn)
    {
        // The taken card goes into both lBaiAn and the hand and is flagged, so later grouping in
        // SapXep and TinhAn can see it.
        lBaiAn.Add (_baiAn);
        _baiAn.isCayAn = true;
        lBaiTrenTay.Add (_baiAn);
        trangThai = HangSo.AN;
        banChoi.An (_baiAn);
    }

    public void danh (Bai _bai)
    {
        lBaiDanh.Add (_bai);
        // Removal matches on Chat and So, not on reference.
        HamVeMang.xoaBC (ref lBaiTrenTay, _bai);

        trangThai = HangSo.DA_DANH;
        dsBaiDanh.themBai (_bai, true);
        banChoi.Danh (_bai);
        baiBoc = null;
		_bai.updateDs (dsBaiDanh);

        // A computer seat lays its melds automatically once it has played HangSo.SO_CAY_HA cards.
        if (dsBaiDanh.listBai.Count >= HangSo.SO_CAY_HA && isMay)
            haPhom (null);
    }

    public int Diem {
        set {
            this.diem = value;
            // The score is saved under a key chosen by the seat's name. Names other than these
            // four are not saved.
            if (Ten == "May 1")
                UnityEngine.PlayerPrefs.SetInt ("key_diem_may1", diem);
            if (Ten == "May 2")
                UnityEngine.PlayerPrefs.SetInt ("key_diem_may2", diem);
            if (Ten == "May 3")
                UnityEngine.PlayerPrefs.SetInt ("key_diem_may3", diem);
            if (Ten == "Bạn")
                UnityEngine.PlayerPrefs.SetInt ("key_diem_nguoi_choi", diem);
        }

        get {
            return diem;
        }
    }

    public string sDiem {
        get {
            return diem + string.Empty;
        }
    }

	public Bai taoBai(BC card,DanhSachBai DanhSach){
		// Creates a card view from PrefabBai under this seat, bound to the given list. The
		// overload below parents the view under choChuaTam and binds no list.
		Bai bai = NGUITools.AddChild (this.gameObject, PrefabBai).GetComponent<Bai>();
		bai.init (card,DanhSach);
		return bai;
	}

	public Bai taoBai(BC card,GameObject choChuaTam){
		Bai bai = NGUITools.AddChild (choChuaTam, PrefabBai).GetComponent<Bai>();
		bai.init (card);
		return bai;
	}
}
