/*
 * Checks whether a list of cards forms a meld, and whether one card could make a meld with cards
 * from a hand.
 */
using UnityEngine;
using System.Collections.Generic;

public class KiemTraPhom {
	public static bool IsPhomNgang(List<BC> listBai){
		if(listBai.Count < 3){
			return false;
		}
		for(int i = 0; i < listBai.Count - 1; i ++){
			if(listBai[i].So != listBai[i + 1].So)
				return false;
		}
		return true;
	}
	/// <summary>
	/// Expects ascending order: each card must be one rank below the next and of the same suit,
	/// e.g. 4, 5, 6 of Chat 1.
	/// </summary>
	public static bool IsPhomDoc(List<BC> listBai){
		if(listBai.Count < 3){
			return false;
		}
		for(int i = 0; i < listBai.Count - 1; i ++){
			if(listBai[i].So != listBai[i + 1].So - 1 || listBai[i].Chat != listBai[i + 1].Chat){
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Returns true for two same-rank cards met before any same-rank isCayAn card, or for two
	/// unflagged same-suit cards forming a run with the card. For a 7, holding the 5 and 6 of its
	/// suit sets tren2 and tren.
	/// </summary>
	public static bool coPhom(List<BC> baiTay, BC cayKiemtra){
		int so = 0;
		for(int i = 0; i < baiTay.Count; i++){
			if(baiTay[i].So == cayKiemtra.So){
				if(baiTay[i].isCayAn)
					break;
				so ++;
			}
			if(so > 1)
			return true;
		}
		bool tren = false;
		bool tren2 = false;
		bool duoi = false;
		bool duoi2 = false;
		for(int i = 0; i < baiTay.Count; i ++){
			if(baiTay[i].Chat == cayKiemtra.Chat){
				if(baiTay[i].So + 2 == cayKiemtra.So && !baiTay[i].isCayAn)
					tren2 = true;
				if(baiTay[i].So + 1 == cayKiemtra.So && !baiTay[i].isCayAn){
					tren = true;
				}
				if(baiTay[i].So == cayKiemtra.So + 2 && !baiTay[i].isCayAn)
					duoi2 = true;
				if(baiTay[i].So == cayKiemtra.So + 1 && !baiTay[i].isCayAn){
					duoi = true;
				}
			}
		}
		if((tren && tren2) || (tren && duoi) || duoi && duoi2){
			return true;
		}
		return false;
	}
}
