/*
 * Chooses what a May seat discards. Danh sorts the hand with SapXepPhomCa and builds a candidate
 * list from the leftover que and the groups, filtering more at higher stakes. It then takes the
 * last candidate, or, when danhLung is set, lets cayDanh rank candidates with chiSoAnToan. The
 * choice goes to _may.tudongDanh, or haPhom is called when no candidate exists.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TinhDanh
{
    public static void Danh(May _may, int diemNguoiChoi, int tienCuoc, int topNguoiChoi = 1, int soBaiNguoiChoi =1)
    {
        try
        {
            BaiPhom phom;
            // lBaiAn is passed only when the hand holds nine or more entries, and the last
            // argument is true above C100; the hand goes by ref and may be reordered or replaced.
            if (_may.lBaiTrenTay.Count >= 9)
            {
                phom = SapXep.SapXepPhomCa(ref _may.lBaiTrenTay, _may.lBaiAn, tienCuoc > ChonCuoc.C100);
            }
            else
            {
                phom = SapXep.SapXepPhomCa(ref _may.lBaiTrenTay, new List<BC>(), tienCuoc > ChonCuoc.C100);
            }
            int soBaiPhom = phom.SoBaiPhom();
            // An isCayAn entry past the first soBaiPhom positions, while baiBoc is set, makes the
            // seat discard baiBoc at once and skip every later rule.
            for (int i = soBaiPhom; i < _may.lBaiTrenTay.Count; i++)
            {
                if (_may.lBaiTrenTay[i].isCayAn && _may.baiBoc != null)
                {
                    _may.tudongDanh(_may.baiBoc);
                    return;
                }
            }

            List<BC> listDanh = phom.que;

            // Exactly three entries in lBaiDanh add all of getListCa; otherwise group filtering
            // runs only above C500, that is from C1k up.
            if (_may.lBaiDanh.Count == 3)
            {
                HamVeMang.ThemBaiVaoList(ref listDanh, phom.getListCa());
            }
            else if (tienCuoc > ChonCuoc.C500)
            {
                List<BC> boBai;
                int slThe = 0;
                CaBoBai caKhoSuDung = new CaBoBai();
                CaBoBai cacCa = phom.ca.cacCa();
                for (int i = 0; i < cacCa.soBo(); i++)
                {
                    boBai = cacCa.boBai[i];
                    // For two-entry groups, soCayCoTheAn of 0 adds both entries, 1 saves the pair
                    // in caKhoSuDung as a fallback, and any other count leaves them out. Larger
                    // groups add only what cacCayQueTrongCa returns.
                    if (boBai.Count == 2)
                    {
                        slThe = KiemTraCa.soCayCoTheAn(boBai);
                        if (slThe == 0)
                        {
                            listDanh.Add(boBai[0]);
                            listDanh.Add(boBai[1]);
                        }
                        else if (slThe == 1)
                        {
                            caKhoSuDung.themBoBai(boBai);
                        }
                    }
                    else
                    {
                        boBai = KiemTraCa.cacCayQueTrongCa(boBai);
                        HamVeMang.ThemBaiVaoList(ref listDanh, boBai);
                    }
                }
                SapXep.SapXepTuNhoDenTo(ref listDanh);

                // Above C1k, with at least two candidates, those giving a positive
                // soCayCoTheAnCaDoc against any caNgang entry are pulled out and return only if
                // nothing else is left.
                if (tienCuoc > ChonCuoc.C1k)
                {
                    if (listDanh.Count > 1)
                    {
                        List<BC> listIn = phom.ca.caNgang.getboBai();
                        if (listIn.Count > 0)
                        {
                            List<BC> listBoQuyAn = new List<BC>();
                            for (int i = 0; i < listDanh.Count; i++)
                            {
                                for (int j = 0; j < listIn.Count; j++)
                                {
                                    if (KiemTraCa.soCayCoTheAnCaDoc(listDanh[i], listIn[j]) > 0)
                                    {
                                        listBoQuyAn.Add(listDanh[i]);
                                        break;
                                    }
                                }
                            }
                            for (int i = 0; i < listBoQuyAn.Count; i++)
                            {
                                HamVeMang.xoaBC(ref listDanh, listBoQuyAn[i]);
                            }
                            if (listDanh.Count == 0)
                            {
                                listDanh = listBoQuyAn;
                            }
                        }
                    }
                }

                // The fallbacks for an empty list run in order: caKhoSuDung, then all of getListCa
                // at any stake, then haPhom with no discard.
                if (listDanh.Count == 0)
                {
                    listDanh = caKhoSuDung.getboBai();
                }
            }

            if (listDanh.Count == 0)
            {
                listDanh = phom.getListCa();
            }
            if (listDanh.Count == 0)
            {
                _may.haPhom(phom);
                return;
            }

            SapXep.SapXepTuNhoDenTo(ref listDanh);
            bool danhLung = false;

            // danhLung is always set at C50, and for seat ID 3 when soBaiNguoiChoi is 3. Otherwise
            // the chance is 2 in costPer: 2/3 at C100, 1/2 at C500, 2/5 at C1k, 1/3 at C10k, 2/7
            // at C100k and 1/5 at any other stake.
            if (tienCuoc == ChonCuoc.C50)
            {
                danhLung = true;
            }
            else if(_may.ID == 3 && soBaiNguoiChoi == 3)
            {
                danhLung = true;
            }
            else
            {
                int costPer = 10;
                if(tienCuoc == ChonCuoc.C100)
                {
                    costPer = 3;
                }
                if (tienCuoc == ChonCuoc.C500)
                {
                    costPer = 4;
                }
                if (tienCuoc == ChonCuoc.C1k)
                {
                    costPer = 5;
                }
                if (tienCuoc == ChonCuoc.C10k)
                {
                    costPer = 6;
                }
                if (tienCuoc == ChonCuoc.C100k)
                {
                    costPer = 7;
                }
                if(UnityEngine.Random.Range(0,costPer) < 2)
                {
                    danhLung = true;
                }
            }

            // A soBaiNguoiChoi of 4 overrides every rule above and forces the last candidate.
            if(soBaiNguoiChoi == 4)
            {
                danhLung = false;
            }

            if (danhLung)
            {
                _may.tudongDanh(cayDanh(_may.lBaiTrenTay, listDanh));
            }
            else
            {
                _may.tudongDanh(listDanh[listDanh.Count - 1]);
            }
        }
        catch (Exception e)
        {
            // Any exception above falls back to discarding the hand's last entry.
            Debug.LogError("loi khong khi tim cay danh");
            _may.tudongDanh(_may.lBaiTrenTay[_may.lBaiTrenTay.Count - 1]);
        }
    }

    /// <summary>
    /// Marks the seat's hand into a clone of BanChoi.mangCacBaiDaDanh at [Chat][So - 1] and scores
    /// each candidate. Because of &lt;=, a tie goes to the later index, e.g. scores 1, 2, 2 pick
    /// index 2.
    /// </summary>
    static BC cayDanh(List<BC> baiTay, List<BC> listDanh)
    {

        int[][] baiBiet = HamVeMang.cloneMangChuaSoCayBai(BanChoi.mangCacBaiDaDanh);
        for (int i = 0; i < baiTay.Count; i++)
        {
            baiBiet[baiTay[i].Chat][baiTay[i].So - 1] = 1;
        }
        List<float> ds_chi_so_an_toan = new List<float>();
        for(int i = 0; i < listDanh.Count; i++)
        {
            ds_chi_so_an_toan.Add(chiSoAnToan(listDanh[i], baiBiet));
        }
        int chi_so = 0;
        for(int i =1;i < ds_chi_so_an_toan.Count; i++)
        {
            if(ds_chi_so_an_toan[chi_so] <= ds_chi_so_an_toan[i])
            {
                chi_so = i;
            }
        }

        return listDanh[chi_so];
    }

    static float chiSoAnToan(BC card, int[][] mangBaiBiet)
    {
        // Starting at -1 and adding 1 for each of the four rows marked in column So - 1, this part
        // ranges from -1 to 3.
        float chiSo = -1;
        if (mangBaiBiet[0][card.So - 1] >= 1)
        {
            chiSo += 1;
        }
        if (mangBaiBiet[1][card.So - 1] >= 1)
        {
            chiSo += 1;
        }
        if (mangBaiBiet[2][card.So - 1] >= 1)
        {
            chiSo += 1;
        }
        if (mangBaiBiet[3][card.So - 1] >= 1)
        {
            chiSo += 1;
        }
        // Checks the lower neighbour in the same row: a mark one step below adds 1, otherwise a
        // mark two below adds 0.5 when So exceeds BC.HAI. Nothing is added at BC.AT or below.
        if (card.So > BC.AT)
        {
            if (mangBaiBiet[card.Chat][card.So - 2] >= 1)
            {
                chiSo += 1;

            }else if (card.So > BC.HAI && mangBaiBiet[card.Chat][card.So - 3] >= 1)
            {
                chiSo += 0.5f;
            }
        }
        // Checks the upper side: a mark one step above adds 1, otherwise a mark two above adds 0.5
        // below BC.Q. At BC.Q or higher (but below BC.K) 0.5 is added outright, and at BC.K or
        // above 1 is added outright. E.g. all four rows and both neighbours marked give -1 + 4 + 1
        // + 1 = 5.
        if(card.So < BC.K)
        {
            if (mangBaiBiet[card.Chat][card.So] >= 1)
            {
                chiSo += 1;

            }else if (card.So < BC.Q)
            {
                if (mangBaiBiet[card.Chat][card.So +1] >= 1)
                {
                    chiSo += 0.5f;
                }
            }
            else
            {
                chiSo += 0.5f;
            }
        }
        else
        {
            chiSo += 1;
        }

        return chiSo;
    }

    /// <summary>
    /// Returns at most one entry. For the first group longer than three whose first or last entry
    /// lacks isCayAn, that end is added, first checked before last, and the loop stops. An empty
    /// list means no group qualified.
    /// </summary>
    public static List<BC> timCayDanhTrongPhom(CaBoBai phom)
    {
        List<BC> canDanh = new List<BC>();
        for(int i = 0; i < phom.soBo(); i++)
        {
            if (phom.boBai[i].Count > 3)
            {
                if (!phom.boBai[i][0].isCayAn)
                {
                    canDanh.Add(phom.boBai[i][0]);
                    break;
                }
                if (!phom.boBai[i][phom.boBai[i].Count - 1].isCayAn)
                {
                    canDanh.Add(phom.boBai[i][phom.boBai[i].Count - 1]);
                    break;
                }
            }
        }
        return canDanh;
    }
}
