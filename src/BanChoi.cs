/*
 * Runs one hand-by-hand table of a four-seat card game: the local player (nguoiChoi) and three
 * computer seats (may1, may2, may3). It deals, passes turns, handles drawing, discarding, taking a
 * discard and laying down, and ends each hand. Turns are driven by the isLuotTiep flag: Update
 * sees it and starts the DoiDanh coroutine, which moves to the next seat and either lets a
 * computer seat act or shows the player's buttons. The handlers then set isLuotTiep again, or
 * schedule haBai once the draw pile is empty, and haBai ends the hand through ketThucVan. The
 * static bobai and mangCacBaiDaDanh are shared, created in Start and cleared at every new hand by
 * khoiTaoLaiBan.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BanChoi : MonoBehaviour
{

    /// <summary>
    /// The clips are played through NGUITools.PlaySound: auDanh in Danh, auBoc in Boc, auDenLuot
    /// when the player may take a discard, auAn or auBiAn in An depending on who was taken from,
    /// and auThang or auThua when a hand ends.
    /// </summary>
    [SerializeField]
    protected AudioClip auDanh;
    [SerializeField]
    protected AudioClip auAn;
    [SerializeField]
    protected AudioClip auBoc;
    [SerializeField]
    protected AudioClip auThang;
    [SerializeField]
    protected AudioClip auThua;
    [SerializeField]
    protected AudioClip auDenLuot;
    [SerializeField]
    protected AudioClip auBiAn;
    [SerializeField]
    public KetThucVan ktVan;
    [SerializeField]
    protected UILabel lblSoCay;
    [SerializeField]
    protected UILabel lbeXem1;
    [SerializeField]
    protected UILabel lbeXem2;
    [SerializeField]
    protected UILabel lbeXem3;
    [SerializeField]
    protected UILabel lbeXem4;
    [SerializeField]
    public UIButton btDanh;
    [SerializeField]
    public UIButton btAn;
    [SerializeField]
    public UIButton btBoc;
    [SerializeField]
    public UIButton btHa;
    [SerializeField]
    public UIButton btU;
    [SerializeField]
    public UIButton btGui;
    [SerializeField]
    public UIButton btXong;
    [SerializeField]
    public UIButton btXapXep;
    /// <summary>
    /// The seat order is nguoiChoi, may1, may2, may3 and back to nguoiChoi, as nguoiDanhTiep and
    /// nguoiDanhSau walk it; nguoiCuaTren walks the same ring backwards.
    /// </summary>
    [SerializeField]
    public May may1;
    [SerializeField]
    public May may2;
    [SerializeField]
    public May may3;
    [SerializeField]
    public NguoiChoi nguoiChoi;
    [SerializeField]
    public ThongBao thongBao;
    public GameObject congTien;
    public GameObject truTien;
    [SerializeField]
    public GameObject cacNutBatDauGame;
    [SerializeField]
    protected GameObject noc;
    public Qua qua;
    /// <summary>
    /// The static deck, created in Start and reshuffled by traoBai at every deal, so the other
    /// handlers and the label updates all read one shared card count.
    /// </summary>
    public static BoBai bobai;
    protected bool bThoat;
    protected bool bDung;
    /// <summary>
    /// The player's rank by score from 1 to 4, set by updateThutu at each deal and passed to
    /// TinhDanh.Danh.
    /// </summary>
    int iThuTu;
    public GameObject PrefabBaiUp;
    public GameObject PrefabBai;
    /// <summary>
    /// When this is set, the next Update starts the next turn. It is cleared at once there, so each
    /// set gives exactly one turn.
    /// </summary>
    protected bool isLuotTiep;
    public bool isKetThucVan;
    /// <summary>
    /// Indexed [bai.Chat][bai.So - 1]; Danh writes 1 for every discarded card, and the array is
    /// reset at each new hand.
    /// </summary>
    public static int[][] mangCacBaiDaDanh;
    public int nguoiCoCai;
    /// <summary>
    /// The seat dealt 10 cards. nguoiDanhTiep gives it the first turn and then sets it to null,
    /// which is how that method tells the first turn of a hand from later ones.
    /// </summary>
    public ChoNgoi cai;
    /// <summary>
    /// The seat whose discard pile chuyenBai draws from. It starts at cai and moves one seat
    /// forward after every take.
    /// </summary>
    public ChoNgoi haDau;
    public ChoNgoi nhatVanTruoc;
    public DanhSachBai dsChuaBaiVuadanh;
    public ChoNgoi nguoiDanhTruoc;
    public ChoNgoi nguoiDangDanh;
    public Bai baiBoc;
    /// <summary>
    /// The last discarded card, the only card that can be taken. Boc sets it to null, so after a
    /// draw nothing can be taken until the next discard.
    /// </summary>
    public Bai baiCuaTren;
    public List<ChoNgoi> listHaPhom;
    /// <summary>
    /// Counts lay-downs in this hand; Danh stores the current count in nguoiChoi.sttHa and then
    /// increments it.
    /// </summary>
    public int demNguoiHaphom;
    public int TienCuoc = 5;

    public event MyEventShowQuanCao HienQuanCao;

    //================ FUNCTIONS ===============

    public System.Collections.IEnumerator DoiDanh()
    {
        nguoiDanhTiep();
        if (nguoiDangDanh.isMay)
        {
            // Ten cards means the seat already holds its extra card, as the dealer does on the
            // first turn, so it only discards.
            if (nguoiDangDanh.lBaiTrenTay.Count == 10)
            {
                yield return new WaitForSeconds(HangSo.DOI_DANH);
                TinhDanh.Danh((May)nguoiDangDanh, nguoiChoi.Diem, TienCuoc, iThuTu, nguoiChoi.lBaiDanh.Count);
            }
            else
            {

                yield return new WaitForSeconds(HangSo.DOI_LUOT_MOI);
                if (!kiemTraAn())
                {
                    nguoiDangDanh.bocNoc();

                    yield return new WaitForSeconds(HangSo.DOI_DANH);
                    nguoiDangDanh.removeBaiUp();
                    TinhDanh.Danh((May)nguoiDangDanh, nguoiChoi.Diem, TienCuoc, iThuTu, nguoiChoi.lBaiDanh.Count);
                }
                else
                {
                    // kiemTraAn has already started tudongAn as its own coroutine; this delay
                    // gives it time to run before the discard.
                    yield return new WaitForSeconds(HangSo.DOI_DANH);
                    TinhDanh.Danh((May)nguoiDangDanh, nguoiChoi.Diem, TienCuoc, iThuTu, nguoiChoi.lBaiDanh.Count);
                }
            }
        }
        else
        {

            // Ten cards means only a discard is allowed, so just the discard button is shown.
            if (nguoiChoi.lBaiTrenTay.Count == 10)
            {
                btDanh.gameObject.SetActive(true);
                btBoc.gameObject.SetActive(false);
                btAn.gameObject.SetActive(false);
            }
            else
            {
                // The take button appears only when TinhAn.An accepts the last discard; drawing is
                // always offered.
                if (TinhAn.An(baiCuaTren, nguoiDangDanh, TienCuoc))
                {
                    NGUITools.PlaySound(auDenLuot);
                    btAn.gameObject.SetActive(true);
                }
                btXapXep.gameObject.SetActive(true);
                btBoc.gameObject.SetActive(true);
                btDanh.gameObject.SetActive(false);

            }
        }
    }

    /// <summary>
    /// Used only for computer seats, because the seat is cast with "as May" before tudongAn is
    /// started. It returns false when there is no discard to take.
    /// </summary>
    bool kiemTraAn()
    {
        if (baiCuaTren != null && TinhAn.An(baiCuaTren, nguoiDangDanh, TienCuoc))
        {
            StartCoroutine((nguoiDangDanh as May).tudongAn(baiCuaTren));
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the seat before the given one. Any seat other than the three computer seats, in
    /// practice the player, maps to may3.
    /// </summary>
    public ChoNgoi nguoiCuaTren(ChoNgoi _chongoi)
    {
        if (_chongoi == may1)
        {
            return nguoiChoi;
        }
        else if (_chongoi == may2)
        {
            return may1;
        }
        else if (_chongoi == may3)
        {
            return may2;
        }
        return may3;
    }

    /// <summary>
    /// Counts the computer seats whose Diem is at least the player's, and ties count against the
    /// player. Example: player 5, may1 7, may2 5, may3 3 gives 1 + 1 + 1 = 3.
    /// </summary>
    public void updateThutu()
    {
        iThuTu = 1;
        if (nguoiChoi.Diem <= may1.Diem)
        {
            iThuTu++;
        }
        if (nguoiChoi.Diem <= may2.Diem)
        {
            iThuTu++;
        }
        if (nguoiChoi.Diem <= may3.Diem)
        {
            iThuTu++;
        }
    }

    void Update()
    {
        // Every turn ends by setting isLuotTiep; the next turn starts here while the hand is still on.
        if (isLuotTiep && !isKetThucVan)
        {
            // Clearing the flag before starting keeps the next frame from starting a second
            // DoiDanh.
            isLuotTiep = false;
            StartCoroutine(DoiDanh());
        }
    }

    void Start()
    {
        // Sets the static instance so that kiemTraTien and other code can show messages through
        // ThongBao.thongBao.
        ThongBao.thongBao = thongBao;
        bobai = new BoBai();
        mangCacBaiDaDanh = HamVeMang.taoMangChuaSoCayBai();
        // StartCoroutine runs BatDauChoi up to its first yield at once, so the first hand is reset
        // and dealt before TienCuoc is read from PlayerPrefs on the next line.
        StartCoroutine(BatDauChoi());
        TienCuoc = PlayerPrefs.GetInt("key_tien_cuoc", ChonCuoc.C50);
    }
    /// <summary>
    /// The order matters: reset the table, then deal, which sets cai, then set isLuotTiep so the
    /// next Update gives cai the first turn.
    /// </summary>
    public void batDauChoi()
    {
        qua.themVan();
        khoiTaoLaiBan();
        isKetThucVan = false;
        chiaBai();
        isLuotTiep = true;
    }

    /// <summary>
    /// When the player can't cover the stake, it is lowered to ChonCuoc.mucCuocMoi and saved, and a
    /// message stays up for 4 seconds. At C50 or below nothing changes.
    /// </summary>
    public void kiemTraTien()
    {
        if (nguoiChoi.Tien < TienCuoc)
        {
            if (TienCuoc > ChonCuoc.C50)
            {
                ThongBao.thongBao.hienThongBao(string.Format(Localization.Get("ThongBao_KhongDuTien"), TienCuoc, ChonCuoc.mucCuocMoi(TienCuoc)), 4);
                TienCuoc = ChonCuoc.mucCuocMoi(TienCuoc);
                PlayerPrefs.SetInt("key_tien_cuoc", TienCuoc);
            }
        }
    }

    protected void khoiTaoLaiBan()
    {
        // Cancels pending Invoke calls such as haBai or chuyenBai from the previous hand, so they
        // can't fire into the new one.
        CancelInvoke();
        btXapXep.gameObject.SetActive(true);
        noc.SetActive(true);
        may1.chon(false);
        may2.chon(false);
        may3.chon(false);
        isKetThucVan = false;
        isLuotTiep = false;
        demNguoiHaphom = 0;
        listHaPhom = new List<ChoNgoi>();
        cai = null;
        baiBoc = null;
        dsChuaBaiVuadanh = null;
        baiCuaTren = null;
        nguoiDanhTruoc = null;
        nguoiDangDanh = null;
        xoaHetBai();
        HamVeMang.reSetMang(ref mangCacBaiDaDanh);
        btAn.gameObject.SetActive(false);
        btDanh.gameObject.SetActive(false);
        btBoc.gameObject.SetActive(false);

    }
    protected void xoaHetBai()
    {
        nguoiChoi.vanMoi();
        may1.vanMoi();
        may2.vanMoi();
        may3.vanMoi();
    }

    public System.Collections.IEnumerator BatDauChoi()
    {
        batDauChoi();
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Marks the previous seat as not on turn, then picks the next seat. At the start of a hand
    /// nguoiDangDanh is null and cai is set by chiaBai, so the first call takes the cai branch.
    /// After that the turn rotates around the ring, for example from may3 back to nguoiChoi.
    /// </summary>
    void nguoiDanhTiep()
    {
        nguoiDanhTruoc = nguoiDangDanh;
        if (nguoiDanhTruoc != null)
        {
            nguoiDanhTruoc.chon(false);
            nguoiDanhTruoc.trangThai = HangSo.CHUA_DEN_LUOT;
        }
        if (cai != null)
        {
            nguoiDangDanh = cai;
            cai = null;
        }
        else
        {
            if (!nguoiDangDanh.isMay)
            {
                nguoiDangDanh = may1;
            }
            else if (nguoiDangDanh == may1)
            {
                nguoiDangDanh = may2;
            }
            else if (nguoiDangDanh == may2)
            {
                nguoiDangDanh = may3;
            }
            else if (nguoiDangDanh == may3)
            {
                // The device vibrates only when the stored "key_dung" preference is 1, which is
                // also the default.
                if (PlayerPrefs.GetInt("key_dung", 1) == 1)
                {
                    Handheld.Vibrate();
                }
                nguoiDangDanh = nguoiChoi;
            }
        }

        nguoiDangDanh.chon(true);
        nguoiDangDanh.trangThai = HangSo.DEN_LUOT;
    }

    public void UTron()
    {
        btU.gameObject.SetActive(true);
        btDanh.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears baiCuaTren so the drawn turn can't also take, and updates the remaining-cards label.
    /// A computer seat gets a face-down prefab parented under its baiUp. The player gets a real Bai
    /// set up from card and added to the hand, and is left with only the discard button. The pile
    /// graphic is hidden once the deck is empty.
    /// </summary>
    public void Boc(ChoNgoi cho, BC card)
    {
        NGUITools.PlaySound(auBoc);
        lblSoCay.text = bobai.soBaiConLai().ToString();
        baiCuaTren = null;
        GameObject _baiBoc;
        if (cho.isMay)
        {
            _baiBoc = NGUITools.AddChild(noc, PrefabBaiUp);
            cho.baiUp.AddChild(_baiBoc.transform);
        }
        else
        {
            _baiBoc = NGUITools.AddChild(noc, PrefabBai);
            _baiBoc.GetComponent<Bai>().enabledButton(true);
            _baiBoc.GetComponent<Bai>().init(card, nguoiChoi.dsBaiTay);
            nguoiChoi.dsBaiTay.themBai(_baiBoc.GetComponent<Bai>(), true);
            btBoc.gameObject.SetActive(false);
            btAn.gameObject.SetActive(false);
            btDanh.gameObject.SetActive(true);
        }
        if (bobai.soBaiConLai() == 0)
        {
            noc.SetActive(false);
        }
    }

    public void Danh(Bai bai) //bài đánh
    {
        // Marks the card as played, with So shifted to a zero-based column.
        mangCacBaiDaDanh[bai.Chat][bai.So - 1] = 1;
        NGUITools.PlaySound(auDanh);
        btDanh.gameObject.SetActive(false);
        baiCuaTren = bai;
        BaiPhom baiphom;
        // With 9 or more cards the seat's taken cards (lBaiAn) take part in the meld arrangement;
        // with fewer, an empty list is passed instead.
        if (nguoiDangDanh.lBaiTrenTay.Count >= 9)
        {
            baiphom = SapXep.SapXepPhomCa(ref nguoiDangDanh.lBaiTrenTay, nguoiDangDanh.lBaiAn, false);
        }
        else
        {
            baiphom = SapXep.SapXepPhomCa(ref nguoiDangDanh.lBaiTrenTay, new List<BC>(), false);
        }
        // Winning is only checked when the hand has a meld or is down to 7 cards or fewer.
        if (baiphom.phom.soPhom() > 0 || nguoiDangDanh.lBaiTrenTay.Count <= 7)
        {
            // The seat wins when the meld cards cover the whole hand, for example 9 meld cards in
            // a 9-card hand. A computer seat ends the hand and lays down at once; the player gets
            // the win button with the melds preselected.
            if (baiphom.phom.soBai() >= nguoiDangDanh.lBaiTrenTay.Count)
            {  // nếu là phỏm thì u khan
                if (!nguoiDangDanh.isMay)
                {
                    btU.gameObject.SetActive(true);
                    nguoiDangDanh.dsBaiTay.kichHoatChonNhieu(true);
                    nguoiDangDanh.dsBaiTay.ChonCacPhom(baiphom.phom.cacPhom().getboBai());
                }
                else
                {
                    uRoi(nguoiDangDanh);
                    nguoiDangDanh.haPhom(null);
                }
                return;
            }
        }
        // Once the player has made at least SO_CAY_HA discards, this discard starts the lay-down
        // step. The next button depends on how much of the hand the melds cover: all of it, some
        // of it, or none.
        if (!nguoiDangDanh.isMay && nguoiDangDanh.dsBaiDanh.listBai.Count >= HangSo.SO_CAY_HA)
        {
            btXapXep.gameObject.SetActive(false);
            if (baiphom.phom.soPhom() > 0 || nguoiDangDanh.lBaiTrenTay.Count <= 7)
            {
                nguoiDangDanh.dsBaiTay.kichHoatChonNhieu(true);
                nguoiDangDanh.dsBaiTay.ChonCacPhom(baiphom.phom.cacPhom().getboBai());
                if (baiphom.phom.soBai() >= nguoiDangDanh.lBaiTrenTay.Count)
                {
                    btU.gameObject.SetActive(true);
                }
                else if (baiphom.phom.soBai() > 0)
                {
                    btHa.gameObject.SetActive(true);
                }
                else
                {
                    btXong.gameObject.SetActive(true);
                    btGui.gameObject.SetActive(true);
                }
            }
            else
            {
                // With no meld, the player's lay-down order is recorded and play goes on as after
                // a normal discard.
                nguoiChoi.sttHa = demNguoiHaphom++;
                if (bobai.soBaiConLai() > 0)
                {
                    isLuotTiep = true;
                }
                else
                {
                    Invoke("haBai", 0.2f);
                }
            }
        }
        else
        {
            // Play continues while cards remain; on an empty deck the hand is closed after a short
            // delay.
            if (bobai.soBaiConLai() > 0)
            {
                isLuotTiep = true;
            }
            else
            {
                Invoke("haBai", 0.2f);
            }
        }
    }

    /// <summary>
    /// Shows the send and done buttons only while the player still holds cards and more than one
    /// seat is listed in listHaPhom. Otherwise it passes the turn, or ends the hand after 1 s if
    /// the deck is empty.
    /// </summary>
    public void haPhom()
    {
        btHa.gameObject.SetActive(false);

        if (nguoiChoi.lBaiTrenTay.Count > 0 && listHaPhom.Count > 1)
        {
            btGui.gameObject.SetActive(true);
            btXong.gameObject.SetActive(true);
        }
        else
        {
            if (bobai.soBaiConLai() > 0)
            {
                isLuotTiep = true;
            }
            else
            {
                Invoke("haBai", 1);
            }
        }
    }

    public void guiXong()
    {
        btGui.gameObject.SetActive(false);
        btXong.gameObject.SetActive(false);
        if (bobai.soBaiConLai() > 0)
        {
            isLuotTiep = true;
        }
        else
        {
            Invoke("haBai", 0.2f);
        }
    }

    void anCacNut()
    {
        btDanh.gameObject.SetActive(false);
        btAn.gameObject.SetActive(false);
        btBoc.gameObject.SetActive(false);
        btHa.gameObject.SetActive(false);
        btU.gameObject.SetActive(false);
        btGui.gameObject.SetActive(false);
        btXong.gameObject.SetActive(false);
        btXapXep.gameObject.SetActive(false);
    }
    /// <summary>
    /// Kết thúc vắn u rồi.
    /// </summary>
    /// <param name="choNgoi"></param>
    public void uRoi(ChoNgoi choNgoi)
    {
        // Setting this first stops Update from starting another turn.
        isKetThucVan = true;
        if (PlayerPrefs.GetInt("key_dung", 1) == 1)
        {
            Handheld.Vibrate();
        }
        if (choNgoi.isMay)
        {
            NGUITools.PlaySound(auThua);
        }
        else
        {
            NGUITools.PlaySound(auThang);
        }
        // Stored so that the next chiaBai makes this winner the dealer.
        nhatVanTruoc = choNgoi;
        ktVan.gameObject.SetActive(true);
        ktVan.URoi(choNgoi);
        anCacNut();
        kiemTraTien();
        luuKetQua(choNgoi);
    }



    /// <summary>
    /// ktVan.HetVan decides the winner of a hand that ran out of cards. Any exception inside the
    /// block is logged instead of passed on.
    /// </summary>
    public void ketThucVan()
    {
        isKetThucVan = true;
        try
        {
            ktVan.gameObject.SetActive(true);
            nhatVanTruoc = ktVan.HetVan();
            anCacNut();
            kiemTraTien();
            luuKetQua(nhatVanTruoc);
            if (PlayerPrefs.GetInt("key_dung", 1) == 1)
            {
                Handheld.Vibrate();
            }

            if (nhatVanTruoc.isMay)
            {
                NGUITools.PlaySound(auThua);
            }
            else
            {
                NGUITools.PlaySound(auThang);
            }
        }
        catch (System.Exception)
        {

            Debug.LogError("loi khi ket thuc van");
        }
    }

    /// <summary>
    /// Adds one to the stored win or loss count. For a player win it also reports the money and the
    /// win count to Social, only when the user is signed in; the result callbacks ignore success.
    /// </summary>
    void luuKetQua(ChoNgoi nguoiNhat)
    {
        if (nguoiNhat.isMay)
        {
            PlayerPrefs.SetInt("key_van_thua_nguoi_choi", PlayerPrefs.GetInt("key_van_thua_nguoi_choi", 0) + 1);
            SanhCho.AnalyticsEvent("May Nhat", "Ket qua");
        }
        else
        {
            SanhCho.AnalyticsEvent("Nguoi Choi Nhat", "Ket qua");
            int n_van_thang = PlayerPrefs.GetInt("key_van_thang_nguoi_choi", 0) + 1;
            Debug.Log("so van thang " + n_van_thang);
            PlayerPrefs.SetInt("key_van_thang_nguoi_choi", n_van_thang);
            if (Social.localUser.authenticated)
            {

                Social.ReportScore(nguoiChoi.Tien, "LEADERBOARD_ID_PLACEHOLDER_1", (bool success) =>
                {
                });
                Social.ReportScore(PlayerPrefs.GetInt("key_van_thang_nguoi_choi", 0), "LEADERBOARD_ID_PLACEHOLDER_2", (bool success) =>
                {
                });
            }
        }
    }

    /// <summary>
    /// An exception from any computer seat's lay-down is logged, and ketThucVan still runs.
    /// </summary>
    public void haBai()
    {
        try
        {
            may1.haBai();
            may2.haBai();
            may3.haBai();
        }
        catch (Exception)
        {
            Debug.LogError("loi khi ha bai");
        }
        ketThucVan();
    }

    /// <summary>
    /// Picks the minus or plus prefab by the sign of tien, places it under the seat's ketQua, and
    /// floats it to y 0.2, or 0.9 for the seat with ID 2, over 2 s. xoaTien is then called with the
    /// object to destroy it.
    /// </summary>
    void hienTien(ChoNgoi choNgoi, int tien)
    {
        GameObject hienTienO;
        if (tien < 0)
        {
            hienTienO = truTien;
        }
        else
        {
            hienTienO = congTien;
        }

        GameObject childTien = NGUITools.AddChild(choNgoi.ketQua, hienTienO);
        if (choNgoi.isMay)
        {
            childTien.transform.localPosition = new Vector3(-10, -40);
            childTien.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        else
        {
            childTien.transform.localPosition = new Vector3(-10, -110);
        }
        childTien.GetComponent<TextTien>().addText(tien);
        float vitriy = 0.2f;
        if (choNgoi.ID == 2)
        {
            vitriy = 0.9f;
        }
        iTween.MoveTo(childTien, iTween.Hash("y", vitriy, "time", 2f, "oncomplete", "xoaTien", "oncompleteparams", childTien, "oncompletetarget", gameObject));
    }
    public void xoaTien(object obj)
    {
        NGUITools.Destroy((GameObject)obj);
    }


    /// <summary>
    /// The taker gets the stake from the previous discarder, or three times the stake once the
    /// taker already has 3 or more discards. For example, a stake of 5 moves 15.
    /// </summary>
    public void An(Bai card)
    {

        int tienAn = TienCuoc;
        if (nguoiDangDanh.dsBaiDanh.listBai.Count >= 3)
        {
            tienAn = TienCuoc * 3;
        }

        nguoiDangDanh.Tien += tienAn;
        nguoiDanhTruoc.Tien -= tienAn;
        hienTien(nguoiDanhTruoc, tienAn * -1);
        hienTien(nguoiDangDanh, tienAn);
        if (nguoiDanhTruoc.isMay)
        {
            NGUITools.PlaySound(auAn);
        }
        else
        {
            NGUITools.PlaySound(auBiAn);
            if (PlayerPrefs.GetInt("key_dung", 1) == 1)
            {
                Handheld.Vibrate();
            }
        }
        // The card is removed from the previous seat only after the money moves. chuyenBai then
        // runs after 0.6 s.
        nguoiDanhTruoc.biAn(card);

        if (!nguoiDangDanh.isMay)
        {
            btAn.gameObject.SetActive(false);
            btBoc.gameObject.SetActive(false);
            btDanh.gameObject.SetActive(true);
        }
        Invoke("chuyenBai", 0.6f);
    }

    /// <summary>
    /// Returns the seat after the given one. Any seat other than the three computer seats, in
    /// practice the player, maps to may1.
    /// </summary>
    ChoNgoi nguoiDanhSau(ChoNgoi choNgoi)
    {
        if (choNgoi == may1)
        {
            return may2;
        }
        else if (choNgoi == may2)
        {
            return may3;
        }
        else if (choNgoi == may3)
        {
            return nguoiChoi;
        }
        return may1;
    }

    /// <summary>
    /// If the seat that was just taken from has fewer discards than haDau, haDau's newest discard
    /// moves to it, card data and view together, which evens the discard counts out. haDau then
    /// moves one seat on.
    /// </summary>
    void chuyenBai()
    {
        if (nguoiDanhTruoc.lBaiDanh.Count < haDau.lBaiDanh.Count)
        {
            BC _bai = haDau.lBaiDanh[haDau.lBaiDanh.Count - 1];
            nguoiDanhTruoc.lBaiDanh.Add(_bai);
            haDau.lBaiDanh.Remove(_bai);
            nguoiDanhTruoc.dsBaiDanh.themBai(haDau.dsBaiDanh.listBai[haDau.dsBaiDanh.listBai.Count - 1], false);
            haDau.dsBaiDanh.xoaBai(_bai, false);
            nguoiDanhTruoc.dsBaiDanh.reposition();
        }

        haDau = nguoiDanhSau(haDau);
    }

    /// <summary>
    /// The last hand's winner deals, or the player on the first hand. The dealer gets 10 cards and
    /// the other three seats get 9 each from the freshly shuffled deck.
    /// </summary>
    void chiaBai()
    {

        if (nhatVanTruoc != null)
        {
            cai = nhatVanTruoc;
        }
        else
        {
            cai = nguoiChoi;
        }
        updateThutu();
        bobai.traoBai();
        List<ChoNgoi> _danhSach = new List<ChoNgoi>();
        _danhSach.Add(nguoiChoi);
        _danhSach.Add(may1);
        _danhSach.Add(may2);
        _danhSach.Add(may3);

        cai.chiaBai(bobai.lBai(10));
        for (int i = 0; i < _danhSach.Count; i++)
        {
            if (_danhSach[i] != cai)
            {
                _danhSach[i].chiaBai(bobai.lBai(9));
            }
        }
        lblSoCay.text = bobai.soBaiConLai().ToString();
        haDau = cai;
    }
}
