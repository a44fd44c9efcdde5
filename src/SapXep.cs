/*
 * Sorts hands, then splits them into melds, partial groups and loose cards, storing the groups in
 * a BaiPhom and reordering the hand to match.
 */
using UnityEngine;
using System.Collections.Generic;

public class SapXep{
	public static void SapXepTuNhoDenTo(ref List<BC> listBai){
		BC bc;
		for(int i = 0; i < listBai.Count - 1; i ++){
			for(int j = i + 1; j < listBai.Count; j ++){
				// The key rank*10+suit is unique per card because suit runs 0 to 3. The 5 of Chat
				// 2 keys 52 and the 6 of Chat 0 keys 60, so rank decides first.
				if(listBai[i].So*10 + listBai[i].Chat > listBai[j].So*10 + listBai[j].Chat){
					bc = listBai[i];
					listBai[i] = listBai[j];
					listBai[j] = bc;
				}
			}
		}
	}
	public static void SapXepTuNhoDenTo(ref List<Bai> listBai){
		Bai bc;
		for(int i = 0; i < listBai.Count - 1; i ++){
			for(int j = i + 1; j < listBai.Count; j ++){
				if(listBai[i].So*10 + listBai[i].Chat > listBai[j].So*10 + listBai[j].Chat){
					bc = listBai[i];
					listBai[i] = listBai[j];
					listBai[j] = bc;
				}
			}
		}
	}

	/// <summary>
	/// Sorts, finds melds with TimPhomCa.TimPhom, and groups the cards outside them with SapXepCa.
	/// listBai is then rebuilt as meld cards followed by the rest.
	/// </summary>
	public static BaiPhom SapXepPhomCa(ref List<BC> listBai, List<BC> listCayAn, bool isLoaiCaQue = false){
		BaiPhom baiPhom = new BaiPhom();

		SapXepTuNhoDenTo(ref listBai);

		CacPhom bxPhom = TimPhomCa.TimPhom(listBai, listCayAn);
		List<BC> con = new List<BC>();
		List<BC> boBaiPhom = bxPhom.cacPhom().getboBai();
		baiPhom.phom = bxPhom;

		// Cards are matched by value with GiongNhau. When the melds hold two or fewer cards, the
		// whole hand goes on as leftovers.
		if(bxPhom.soBai() > 2){
			bool isExit;
			for(int i = 0; i < listBai.Count; i ++){
				isExit = false;
				for(int j = 0; j < bxPhom.soBai(); j ++){
					if(listBai[i].GiongNhau(boBaiPhom[j])){
						isExit = true;
						break;
					}
				}
				if(!isExit)
					con.Add(listBai[i]);
			}
		}else{
			con = listBai;
		}
		SapXepCa(ref con, ref baiPhom, isLoaiCaQue);
		listBai = new List<BC>();
		HamVeMang.ThemBaiVaoList(ref listBai, boBaiPhom);
		HamVeMang.ThemBaiVaoList(ref listBai, con);
		return baiPhom;
	}
	/// <summary>
	/// Leftovers outside every partial group become que. listBai is rewritten as partial-group
	/// cards followed by que.
	/// </summary>
	public static void SapXepCa(ref List<BC> listBai, ref BaiPhom baiPhom,bool isLoaiCaQue = false){
		List<BC> bai = new List<BC>();
		CacCa caRong = TimPhomCa.TimCa(listBai, isLoaiCaQue);
		CaBoBai bxCa = caRong.cacCa();
		bool isExit;
		for(int i = 0; i < listBai.Count; i ++){
			isExit = false;
			for(int j = 0; j < bxCa.soBai(); j ++){
				if(listBai[i].GiongNhau(bxCa.getboBai()[j])){
					isExit = true;
					break;
				}
			}
			if(!isExit){
				bai.Add(listBai[i]);
			}
		}
		listBai = new List<BC>();
		baiPhom.ca = caRong;
		baiPhom.que = bai;
		HamVeMang.ThemBaiVaoList(ref listBai, bxCa.getboBai());
		HamVeMang.ThemBaiVaoList(ref listBai, bai);
	}
}
