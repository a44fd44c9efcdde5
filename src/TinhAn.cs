/*
 * Decides whether a seat may take a card. It clones the hand, adds the card flagged as taken and
 * groups the result with SapXep. It refuses when any meld would hold more than one taken card. It
 * then checks whether a taken card is left outside the melds; even then, a human seat can still
 * accept if the card forms a meld with the leftover cards. A computer seat accepts only with a
 * stake-dependent chance.
 */
using UnityEngine;
using System.Collections.Generic;

public class TinhAn
{
    public static bool An (BC _card, ChoNgoi _choNgoi, int tienCuoc=0)
    {
        bool tinhMayAn = true;
        // At stake C50 a computer accepts 8 times in 10, and at C100 9 times in 10; any other
        // stake leaves acceptance certain.
        if (tienCuoc == ChonCuoc.C50)
            tinhMayAn = Random.Range (0, 10) < 8;
        if (tienCuoc == ChonCuoc.C100)
            tinhMayAn = Random.Range (0, 10) < 9;

        bool anUT = true;
        if (_card == null)
            return false;


        List<BC> listTrenTay = new List<BC> ();
        // The clones leave the seat's real hand unchanged while the take is tested.
        for (int i = 0; i < _choNgoi.lBaiTrenTay.Count; i++)
            listTrenTay.Add (_choNgoi.lBaiTrenTay [i].Clone ());

        _card.isCayAn = true;
        listTrenTay.Add (_card);

        BaiPhom baiPhom;
        if (listTrenTay.Count >= 9)
            baiPhom = SapXep.SapXepPhomCa (ref listTrenTay, _choNgoi.lBaiAn);
        else
            baiPhom = SapXep.SapXepPhomCa (ref listTrenTay, new List<BC> ());

        List<List<BC>> list = baiPhom.phom.cacPhom ().boBai;
        for (int i = 0; i < list.Count; i++) {
            int soCayAnTrongPhom = 0;
            for (int k = 0; k < list[i].Count; k++) {
                if (list [i] [k].isCayAn)
                    soCayAnTrongPhom++;
                if (soCayAnTrongPhom > 1) {
                    _card.isCayAn = false;
                    return false;
                }
            }
        }
        // Entries from index soBai onward are treated as lying outside the melds, so a taken card
        // there fails the plain check.
        for (int i = baiPhom.phom.soBai (); i < listTrenTay.Count; i++) {
            if (listTrenTay [i].isCayAn) {
                _card.isCayAn = false;
                anUT = false;
                break;
            }
        }


        // Only for the human seat, phomBoc, the loose groups and the leftovers are pooled, and the
        // take is allowed if any possible meld in the pool contains the card.
        if (!anUT&&!_choNgoi.isMay) {
            List<BC> listTinhUTron = baiPhom.phom.phomBoc.getboBai ();
            if (listTinhUTron.Count > 0) {
                HamVeMang.ThemBaiVaoList (ref listTinhUTron, baiPhom.ca.cacCa ().getboBai ());
                HamVeMang.ThemBaiVaoList (ref listTinhUTron, baiPhom.que);
                List<List<BC>> cacPhomTinhUTron = TimPhomCa.TimTatCaPhomCoTheCo (listTinhUTron);
                for (int i = 0; i < cacPhomTinhUTron.Count; i++) {
                    if (TimPhomCa.baiTrongPhom (_card, cacPhomTinhUTron [i])) {
                        return _choNgoi.isMay ? true && tinhMayAn : true;
                    }
                }
            }
        }
        _card.isCayAn = false;
        if(anUT&&_choNgoi.isMay)
            return tinhMayAn;
        return anUT;
    }
}
