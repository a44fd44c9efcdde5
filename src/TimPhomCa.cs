/*
 * Finds melds and partial groups in a hand. TimTatCaPhomCoTheCo lists every candidate meld,
 * longest first. TimPhom then picks candidates that share no card, built around the cards in
 * listCayAn, and TimCa groups leftover cards. The scans use isChuyen to mark placed cards, so they
 * reset it first and overwrite any earlier value on the cards passed in.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimPhomCa{
	/// <summary>
	/// The first pass groups each run of two or more equal ranks, so the list must be sorted with
	/// equal ranks next to each other.
	/// </summary>
	public static CacCa TimCa(List<BC> listBai, bool isLoaiCaQue = false){
		CacCa cacCa = new CacCa();
		CaBoBai caNgang = new CaBoBai();
		setChuyen(ref listBai, false);
		int soLap = 0;
		List<BC> boBaiCa;
		for(int i = 0; i < listBai.Count - 1; i ++){
			if(!listBai[i].isChuyen){
				soLap = 1;
				for(int j = i + 1; j < listBai.Count; j ++){
					if(listBai[i].So != listBai[j].So)
						break;
					soLap ++;
				}
				if(soLap > 1){
					boBaiCa = new List<BC>();
					// Marking the members isChuyen keeps a later i from starting a new group
					// inside this one.
					for(int j = i; j < i + soLap; j ++){
						listBai[j].isChuyen = true;
						boBaiCa.Add(listBai[j]);
					}
					// With isLoaiCaQue set, a group for which KiemTraCa.soCayCoTheAnCaNgang
					// returns 0 is dropped, and its first two cards are unmarked so the second
					// pass can use them.
					if(isLoaiCaQue){
						int soCayAn = KiemTraCa.soCayCoTheAnCaNgang(boBaiCa);
						if(soCayAn == 0){
							boBaiCa[0].isChuyen = false;
							boBaiCa[1].isChuyen = false;
						}else{
							caNgang.themBoBai(boBaiCa);
						}
					}else{
						caNgang.themBoBai(boBaiCa);
					}
				}
			}
		}
		cacCa.caNgang = caNgang;
		CaBoBai caDoc = new CaBoBai();
		// The second pass chains unmarked same-suit cards whose rank is one or two above the last
		// one. For example, the 3 and 5 of Chat 1 form a group, and _ch moves to 6.
		for(int i = 0; i < listBai.Count - 1; i ++){
			if(!listBai[i].isChuyen){
				soLap = 0;
				int _ch = listBai[i].So + 1;
				boBaiCa = new List<BC>();
				for(int j = i + 1; j < listBai.Count; j ++){
					if(!listBai[j].isChuyen){
						if(listBai[j].So == _ch || listBai[j].So == _ch + 1){
							if(listBai[j].Chat == listBai[i].Chat){
								soLap ++;
								_ch = listBai[j].So + 1;
								if(soLap == 1){
									boBaiCa.Add(listBai[i]);
									listBai[i].isChuyen = true;
								}
								boBaiCa.Add(listBai[j]);
								listBai[j].isChuyen = true;
							}
						}
					}
				}
				if(boBaiCa.Count > 1){
					caDoc.themBoBai(boBaiCa);
				}
			}
		}
		cacCa.caDoc = caDoc;
		return cacCa;
	}
	/// <summary>
	/// Each listCayAn card gets a bucket of the candidates that contain it. A candidate moves to
	/// the first bucket whose card it holds and is blanked in the main list, so it lands in one
	/// bucket only. Candidates still non-empty form dsPhomKhongCoCayAn.
	/// </summary>
	public static CacPhom TimPhom(List<BC> listBai, List<BC> listCayAn, bool isTinhHienNut = false){
		List<List<BC>> dsPhomCoTheTao = TimTatCaPhomCoTheCo(listBai);

        List<List<List<BC>>> dsPhomChuaCayAn = new List<List<List<BC>>>();

		for(int i = 0; i < listCayAn.Count; i ++){
			List<List<BC>> phomChuaCai = new List<List<BC>>();
			for(int j = 0; j < dsPhomCoTheTao.Count; j ++){
				if(baiTrongPhom(listCayAn[i], dsPhomCoTheTao[j])){
					phomChuaCai.Add(dsPhomCoTheTao[j]);
					dsPhomCoTheTao[j] = new List<BC>();
				}
			}
			dsPhomChuaCayAn.Add (phomChuaCai);
		}

        List<List<BC>> dsPhomKhongCoCayAn = new List<List<BC>>();
        for(int i = 0; i < dsPhomCoTheTao.Count; i ++)
        {
            if(dsPhomCoTheTao[i].Count > 0)
            {
                dsPhomKhongCoCayAn.Add(dsPhomCoTheTao[i]);
            }
        }

        CacPhom cacPhomTim = new CacPhom();

		// Kiem tra danh sach phom co cay an
		if(dsPhomChuaCayAn.Count > 0){
			for(int i = 0; i < dsPhomChuaCayAn[0].Count; i ++){
				List<BC> phomBuoc0 = dsPhomChuaCayAn[0][i];
				if(dsPhomChuaCayAn.Count > 1){
					for(int j = 0; j < dsPhomChuaCayAn[1].Count; j ++){
						if(haiPhomHopLe(phomBuoc0, dsPhomChuaCayAn[1][j])){
							List<BC> phomBuoc1 = dsPhomChuaCayAn[1][j];
							CacPhom cacPhom = new CacPhom();
							cacPhom.themPhom(phomBuoc0);
							cacPhom.themPhom(phomBuoc1);
							if(dsPhomChuaCayAn.Count > 2){
								for(int k = 0; k < dsPhomChuaCayAn[2].Count; k ++){
									if(haiPhomHopLe(phomBuoc0, dsPhomChuaCayAn[2][k]) &&
									   haiPhomHopLe(phomBuoc1, dsPhomChuaCayAn[2][k])){
										cacPhom.themPhom(dsPhomChuaCayAn[2][k]);
	                                    return cacPhom;
									}
								}
							}else{
								for(int k = 0; k < dsPhomKhongCoCayAn.Count; k ++){
									if(haiPhomHopLe(phomBuoc0, dsPhomKhongCoCayAn[k]) &&
									   haiPhomHopLe(phomBuoc1, dsPhomKhongCoCayAn[k])){
										cacPhom.themPhom(dsPhomKhongCoCayAn[k]);
	                                    return cacPhom;
	                                }
								}
							}
	                        
	                        // Otherwise the pair is kept if it has more melds than the best so
	                        // far, or as many melds and more cards.
	                        if(cacPhom.soPhom() > cacPhomTim.soPhom() || // ton tai 2 phom an
	                            (cacPhom.soPhom() == cacPhomTim.soPhom() && cacPhom.soBai() > cacPhomTim.soBai()))
	                        {
	                            cacPhomTim = cacPhom;
	                        }
						}
					}
				}else{
					// With one bucket, a candidate larger than the best set joins it when they
					// share no card, or replaces it while it holds fewer than two melds.
					if(cacPhomTim.soBai() < phomBuoc0.Count){
						if(haiPhomHopLe(cacPhomTim.cacPhom().getboBai(), phomBuoc0)){
							cacPhomTim.themPhom(phomBuoc0);
						}else if(cacPhomTim.soPhom() < 2){
							cacPhomTim = new CacPhom();
							cacPhomTim.themPhom(phomBuoc0);
						}
					}
					// Each disjoint plain candidate then seeds a greedy set, which is returned
					// early once it holds as many cards as the hand.
					for(int j = 0; j < dsPhomKhongCoCayAn.Count; j ++){
						if(haiPhomHopLe(dsPhomKhongCoCayAn[j], phomBuoc0)){
							CacPhom cacPhom = new CacPhom();
							cacPhom.themPhom(phomBuoc0);
							cacPhom.themPhom(dsPhomKhongCoCayAn[j]);
							for(int k = 0; k < dsPhomKhongCoCayAn.Count; k ++){
								if(j != k && haiPhomHopLe(cacPhom.cacPhom().getboBai(), dsPhomKhongCoCayAn[k])){
									cacPhom.themPhom(dsPhomKhongCoCayAn[k]);
									if(cacPhom.soBai() >= listBai.Count)
										return cacPhom;
								}
							}
							if(cacPhom.soPhom() > cacPhomTim.soPhom() ||
								(cacPhom.soPhom() == cacPhomTim.soPhom() && cacPhom.soBai() > cacPhomTim.soBai()))
							{
								cacPhomTim = cacPhom;
							}
						}
					}
				}
            }
        }else{
			// Kiem tra cay con lai co the tao thanh phom
			if(dsPhomKhongCoCayAn.Count > 0){
                cacPhomTim = new CacPhom();

                cacPhomTim.themPhom(dsPhomKhongCoCayAn[0]);
                for (int i = 0; i < dsPhomKhongCoCayAn.Count; i++)
                {
                    CacPhom cacPhom = new CacPhom();
                    cacPhom.themPhom(dsPhomKhongCoCayAn[i]);
                    for (int j = 0; j < dsPhomKhongCoCayAn.Count; j++)
                    {
                        if (i != j && haiPhomHopLe(cacPhom.cacPhom().getboBai(), dsPhomKhongCoCayAn[j]))
                        {
                            cacPhom.themPhom(dsPhomKhongCoCayAn[j]);
                            if (cacPhom.soBai() >= listBai.Count)
                                return cacPhom;
                        }
                    }
                    if (cacPhom.soBai() > cacPhomTim.soBai())
                        cacPhomTim = cacPhom;
                }

            }

        }
		return cacPhomTim;
	}
	/// <summary>
	/// Sorts listBai in place, so the caller's list is reordered too.
	/// </summary>
	public static List<List<BC>> TimTatCaPhomCoTheCo(List<BC> listBai){
		List<List<BC>> listPhom = new List<List<BC>>();
		SapXep.SapXepTuNhoDenTo(ref listBai);
		setChuyen(ref listBai, false);
		int so;
		int soSanhSo;
		List<BC> _phom;
		// Sets: each run of three or more equal ranks is added together with its subsets.
		for(int i = 0; i < listBai.Count - 2; i ++){
			if(!listBai[i].isChuyen){
				soSanhSo = 1;
				so = listBai[i].So;
				for(int j = i + 1; j < listBai.Count; j ++){
					if(so == listBai[j].So){
						soSanhSo ++;
					}else{
						break;
					}
				}
				if(soSanhSo > 2){
					_phom = new List<BC>();
					for(int k = i; k < i + soSanhSo; k ++){
						_phom.Add(listBai[k]);
					}
					listPhom.Add(_phom);
					ThemCacPhomNhoTrongPhomNgang(ref listPhom, ref _phom);
				}
			}
		}
		// Clearing the marks lets cards already used in a set also start sequences.
		setChuyen(ref listBai, false);
		int chat;
		for(int i = 0; i < listBai.Count - 2; i ++){
			if(!listBai[i].isChuyen){
				_phom = new List<BC>();
				_phom.Add(listBai[i]);
				so = listBai[i].So + 1;
				chat = listBai[i].Chat;
				for(int j = i + 1; j < listBai.Count; j ++){
					// Same-rank cards of another suit are skipped, and a higher rank ends the run.
					if(listBai[j].So == so && listBai[j].Chat == chat){
						_phom.Add(listBai[j]);
						so ++;
					}else if(listBai[j].So > so){
						break;
					}
				}
				if(_phom.Count > 2){
					ThemCacPhomNhoTrongPhomDoc(ref listPhom, ref _phom);
				}else{
					setChuyen(ref _phom, false);
				}
			}
		}
		// Swaps candidates into longest-first order, so TimPhom tries bigger melds first.
		for(int i = 0; i < listPhom.Count; i ++){
			for(int j = i + 1; j < listPhom.Count; j ++){
				if(listPhom[i].Count < listPhom[j].Count){
					List<BC> _temp = listPhom[i];
					listPhom[i] = listPhom[j];
					listPhom[j] = _temp;
				}
			}
		}
		return listPhom;
	}
	
	public static bool baiTrongPhom(BC card, List<BC> phom){
		for(int i = 0; i < phom.Count; i ++){
			if(phom[i].GiongNhau(card)){
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Returns true only when the two lists share no card by value.
	/// </summary>
	static bool haiPhomHopLe(List<BC> phom1, List<BC> phom2){
		for(int i = 0; i < phom1.Count; i ++){
			for(int j = 0; j < phom2.Count; j ++){
				if(phom1[i].GiongNhau(phom2[j])){
					return false;
				}
			}
		}
		return true;
	}
	public static void setChuyen(ref List<BC> dsBai, bool isSet){
		for(int i = 0; i < dsBai.Count; i ++){
			dsBai[i].isChuyen = isSet;
		}
	}



	/// <summary>
	/// For a four-card set, also adds the four three-card sets that each leave one card out.
	/// </summary>
	public static void ThemCacPhomNhoTrongPhomNgang(ref List<List<BC>> listPhom, ref List<BC> phom){
		setChuyen(ref phom, true);
		listPhom.Add(phom);
		if(phom.Count == 4){
			List<BC> temp = new List<BC>();
			temp.Add(phom[1]);
			temp.Add(phom[2]);
			temp.Add(phom[3]);
			listPhom.Add(temp);
			temp = new List<BC>();
			temp.Add(phom[0]);
			temp.Add(phom[2]);
			temp.Add(phom[3]);
			listPhom.Add(temp);
			temp = new List<BC>();
			temp.Add(phom[0]);
			temp.Add(phom[1]);
			temp.Add(phom[3]);
			listPhom.Add(temp);
			temp = new List<BC>();
			temp.Add(phom[0]);
			temp.Add(phom[1]);
			temp.Add(phom[2]);
			listPhom.Add(temp);
		}
	}
	/// <summary>
	/// Adds every contiguous sub-run of three or more cards. For 3, 4, 5, 6 these are 3-4-5,
	/// 3-4-5-6 and 4-5-6.
	/// </summary>
	public static void ThemCacPhomNhoTrongPhomDoc(ref List<List<BC>> listPhom, ref List<BC> phom){
		setChuyen(ref phom, true);
		for(int i = 0; i < phom.Count - 2; i ++){
			for(int j = 0; j < phom.Count - i - 2; j ++){
				List<BC> temp = new List<BC>();
				for(int k = i; k < 3 + j + i; k ++){
					temp.Add(phom[k]);
				}
				listPhom.Add(temp);
			}
		}
	}
}
