/*
 * Lists the cards in a hand that can be added onto an existing meld.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimCayGui {
	public static List<BC> dsGui(List<BC> baiTay, List<BC> phom){
		List<BC> dsGui = new List<BC>();
		if(KiemTraPhom.IsPhomNgang(phom)){
			return dsGuiPhomNgang(baiTay, phom);
		}else if(KiemTraPhom.IsPhomDoc(phom)){
			return dsGuiPhomDay(baiTay, phom);
		}
		return dsGui;
	}
	/// <summary>
	/// Only a three-card set takes an addition, and only the first hand card of that rank is
	/// returned.
	/// </summary>
	public static List<BC> dsGuiPhomNgang(List<BC> baiTay, List<BC> phom){
		List<BC> dsGui = new List<BC>();
		if(phom.Count == 3){
			for(int i = 0; i < baiTay.Count; i ++){
				if(baiTay[i].So == phom[0].So){
					dsGui.Add(baiTay[i]);
					return dsGui;
				}
			}
		}
		return dsGui;
	}
	/// <summary>
	/// Sorts phom in place, then extends its top by scanning the hand upward and its bottom by
	/// scanning downward, chaining same-suit cards. The breaks rely on an ascending hand. A run of
	/// 4, 5, 6 of Chat 0 with the 3, 7 and 8 of Chat 0 in hand returns 7, 8, 3.
	/// </summary>
	public static List<BC> dsGuiPhomDay(List<BC> baiTay, List<BC> phom){
		List<BC> dsGui = new List<BC>();
		SapXep.SapXepTuNhoDenTo(ref phom);
		BC phomDau = phom[phom.Count - 1];
		for(int i = 0; i < baiTay.Count; i ++){
			if(phomDau.So + 1 == baiTay[i].So){
				if(phomDau.Chat == baiTay[i].Chat){
					dsGui.Add(baiTay[i]);
					phomDau = baiTay[i];
				}
			}else if(phomDau.So + 2 <= baiTay[i].So){
				break;
			}
		}
		phomDau = phom[0];
		for(int i = baiTay.Count - 1; i >= 0; i --){
			if(phomDau.So - 1 == baiTay[i].So){
				if(phomDau.Chat == baiTay[i].Chat){
					dsGui.Add(baiTay[i]);
					phomDau = baiTay[i];
				}
			}else if(phomDau.So - 2 >= baiTay[i].So){
				break;
			}
		}

		return dsGui;
	}
}
