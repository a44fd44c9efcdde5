/*
 * Human seat with button handlers for sorting, taking, drawing, laying, sending and playing. Each
 * handler checks the selection in dsBaiTay and shows a localized notice when the input is invalid.
 * After a take or a draw, kiemTraUTron checks whether every card in hand fits a meld and tells
 * banChoi if so. Unlike the base class, sending here moves one selected card at a time and stops
 * at the first meld that accepts it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
public class NguoiChoi : ChoNgoi
{
    public override void vanMoi ()
    {
        base.vanMoi ();
        dsBaiTay.xoaHetBai ();
        dsBaiTay.kichHoatChonNhieu (false);
    }
    public override void chiaBai (List<BC> _listBai)
    {
        base.chiaBai (_listBai);
        SapXep.SapXepPhomCa (ref lBaiTrenTay, lBaiAn);
        dsBaiTay.themDsBai(lBaiTrenTay,true);
    }
    void Start ()
    {
        // Loads the saved balance, or HangSo.SO_TIEN_LUC_DAU when none is saved.
        Tien = UnityEngine.PlayerPrefs.GetInt ("key_tien_nguoi_choi", HangSo.SO_TIEN_LUC_DAU);
        capNhatTien ();
    }

    public void onClickXepBai ()
    {
		// Taken cards are passed to the grouping only when the hand holds nine or more; smaller
		// hands are grouped as if nothing were taken.
		if(lBaiTrenTay.Count>=9)
        	SapXep.SapXepPhomCa (ref lBaiTrenTay,lBaiAn);
		else
			SapXep.SapXepPhomCa (ref lBaiTrenTay, new List<BC> ());
        dsBaiTay.themDsBai (lBaiTrenTay, true);
    }

    public void onClickGui ()
    {
        if (dsBaiTay.BaiDuocChon != null) {
            // On success, the card leaves both the hand list and its view, and an emptied hand
            // ends the round.
            if (guiBai (dsBaiTay.BaiDuocChon)) {
                HamVeMang.xoaBC (ref lBaiTrenTay, dsBaiTay.BaiDuocChon);
                dsBaiTay.xoaBai (dsBaiTay.BaiDuocChon,true);
                dsBaiTay.BaiDuocChon = null;
                if (lBaiTrenTay.Count <= 0){
                    banChoi.uRoi (this);
                }
            } else{
                ThongBao.thongBao.hienThongBao(Localization.Get ("ThongBao_CayBaiKhongHopLe"),2f);
			}
        } else
            ThongBao.thongBao.hienThongBao(Localization.Get ("ThongBao_ChuaChonCayGui"),2f);
    }

    public bool guiBai (Bai baiGui)
    {
        for (int i = 0; i < banChoi.listHaPhom.Count; i++) {
            if (guiDenMotBai (baiGui, banChoi.listHaPhom[i]))
                return true;
        }
        return false;
    }

    public bool guiDenMotPhom (Bai baiGui, DanhSachBai dsPhom)
    {
        List<BC> dsBaiCoTheGui = new List<BC> ();

        if (dsPhom.listBai.Count > 0) {
            // dsGui receives a one-card list, so a non-empty result means this card fits the meld.
            dsBaiCoTheGui.Add (baiGui);
            dsBaiCoTheGui = TimCayGui.dsGui (dsBaiCoTheGui, dsPhom.listBc);
            if (dsBaiCoTheGui.Count > 0) {
                baiGui.setNenY (0);
                dsPhom.themBai (baiGui,false);
                dsPhom.sapXepLaiBai ();
                BanChoi.mangCacBaiDaDanh [baiGui.Chat] [baiGui.So - 1] = 1;
            }
        }
        return dsBaiCoTheGui.Count > 0;
    }

    public bool guiDenMotBai (Bai baiGui, ChoNgoi choGui)
    {
        // Slots are tried in order 0, 1, 2, and the first fit wins.
        if (lBaiTrenTay.Count > 0) {
            if (guiDenMotPhom (baiGui, choGui.phomHa [0]))
                return true;
            if (guiDenMotPhom (baiGui, choGui.phomHa [1]))
                return true;
            if (guiDenMotPhom (baiGui, choGui.phomHa [2]))
                return true;
        }
        return false;
    }
    public void onClickXong ()
    {
        banChoi.guiXong ();
    }

    public void onClickAn ()
    {
        if (banChoi.baiCuaTren != null) {
            // The card is flagged and added to the view first. an then adds it to lBaiTrenTay, and
            // the view is rebuilt from that list.
            banChoi.baiCuaTren.isCayAn=true;
            dsBaiTay.themBai (banChoi.baiCuaTren,false);
            an (banChoi.baiCuaTren);
            banChoi.baiCuaTren = null;
            kiemTraUTron ();
            dsBaiTay.themDsBai (lBaiTrenTay, true);
        }
    }

    public void onClickBoc ()
    {
        bocNoc ();
        kiemTraUTron ();
    }

    private void kiemTraUTron ()
    {
		BaiPhom phomCa;
		if(lBaiTrenTay.Count>=9)
        	phomCa = SapXep.SapXepPhomCa (ref lBaiTrenTay,lBaiAn);
		else
			phomCa = SapXep.SapXepPhomCa (ref lBaiTrenTay, new List<BC> ());
        // If the grouping uses every card in hand, banChoi.UTron is called.
        if (phomCa.SoBaiPhom () == lBaiTrenTay.Count) {
            banChoi.UTron ();
        }
    }

    public void onClickU ()
    {
		haPhom ();
		banChoi.uRoi(this);
		dsBaiTay.kichHoatChonNhieu(false);
    }

    public void onClickHa ()
    {
        // At least three cards must be selected, and the selection is accepted only if the melds
        // found use all of them.
        if (dsBaiTay.listChon.Count > 2) {
            BaiPhom allCard;
			if(dsBaiTay.listChon.Count>=9)
            	allCard = SapXep.SapXepPhomCa (ref dsBaiTay.listChon,lBaiAn);
			else
				allCard = SapXep.SapXepPhomCa (ref dsBaiTay.listChon, new List<BC> ());
            if (allCard.phom.soBai () == dsBaiTay.listChon.Count) {
                dsBaiTay.kichHoatChonNhieu (false);
                haPhom (allCard);
                banChoi.haPhom ();
                return;
            }
        } 
        ThongBao.thongBao.hienThongBao (Localization.Get ("ThongBao_PhomKhongHopLe"),2f);
    }

    public void onClickDanh ()
    {
        if (dsBaiTay.BaiDuocChon != null) {
            // The chosen view is disabled, lowered and removed from the hand view before danh
            // moves it to the played list.
            dsBaiTay.BaiDuocChon.enabledButton (false);
            dsBaiTay.BaiDuocChon.setNenY (0);
            dsBaiTay.xoaBai (dsBaiTay.BaiDuocChon,false);
            danh (dsBaiTay.BaiDuocChon);
            dsBaiTay.reposition ();
            dsBaiTay.BaiDuocChon = null;
        } else
            ThongBao.thongBao.hienThongBao(Localization.Get ("ThongBao_ChonCayDanh"),2f);
    }
}
