/*
 * Counts how many cards could still complete a two-card set. It reads BanChoi.mangCacBaiDaDanh by
 * suit and by rank minus one, where a value above zero marks a played card. Same-rank pairs go to
 * the horizontal count and all others to the same-suit run count.
 */
using UnityEngine;
using System.Collections.Generic;

public class KiemTraCa
{
	public static int soCayCoTheAn(List<BC> ca)
	{
		int soCay;
		if (ca [0].So == ca [1].So) {
			soCay = soCayCoTheAnCaNgang (ca);
		} else {
			soCay = soCayCoTheAnCaDoc(ca);
		}
		return soCay;
	}
	public static int soCayCoTheAnCaNgang (List<BC> ca)
	{
		int soCay = 2;
		// Starts at 2 and loses one for each of the four suits whose card of this rank was played.
		int chi = ca [0].So - 1;
		if (BanChoi.mangCacBaiDaDanh [0] [chi] > 0) {
			soCay--;
		}
		if (BanChoi.mangCacBaiDaDanh [1] [chi] > 0) {
			soCay--;
		}
		if (BanChoi.mangCacBaiDaDanh [2] [chi] > 0) {
			soCay--;
		}
		if (BanChoi.mangCacBaiDaDanh [3] [chi] > 0) {
			soCay--;
		}
		
		return soCay;
	}
	
	// Tra ve danh sach cac cay bai da danh trong ca
	public static List<BC> cacCayQueTrongCa(List<BC> ca) {
		List<BC> listValue = new List<BC>();
		bool isOld = false ;
		for(int i = 0 ; i < ca.Count - 1 ;i++)
		{
			// isOld records that the previous pair still had live cards, so ca[i] is skipped after
			// a live pair.
			if(soCayCoTheAnCaDoc(new List<BC>(){ca[i],ca[i+1]}) == 0)
			{
				if(isOld == false)
				{
					listValue.Add (ca[i]) ;
				}
				isOld = false ;
			}else
			{
				isOld = true ;
			}
		}
		if(isOld == false)
		{
			listValue.Add (ca[ca.Count - 1]) ;
		}
		return listValue;
	}
	
	public static int soCayCoTheAnCaDoc(List<BC> ca) {
		return soCayCoTheAnCaDoc (ca [0], ca [1]);
	}
	
	public static int soCayCoTheAnCaDoc(BC _ca1, BC _ca2)
	{
		BC ca1 ;
		BC ca2 ;
		if(_ca1.So < _ca2.So)
		{
			ca1 = _ca1 ;
			ca2 = _ca2 ;
		}else
		{
			ca1 = _ca2 ;
			ca2 = _ca1 ;
		}
		
		int soCay = 2;
		
		if (ca1.Chat != ca2.Chat || ca2.So - ca1.So > 2) {
			return  0;
		}
		
		if (ca1.So == ca2.So - 1) {
			// Ca A Len Tu
			if (ca1.So == BC.AT) {
				soCay--;
			} else if (BanChoi.mangCacBaiDaDanh [ca1.Chat] [ca1.So - 2] > 0) {
				soCay--;
			}
			
			// Ca J Xuong
			if (ca2.So == BC.K) {
				soCay--;
			} else if (BanChoi.mangCacBaiDaDanh [ca2.Chat] [ca2.So] > 0) {
				soCay--;
			}
		} else {
			
			// Ca Doi A Xuong
			soCay--;
			if (BanChoi.mangCacBaiDaDanh [ca1.Chat] [ca1.So] > 0) {
				soCay--;
			}
		}
		return soCay;
	}
	
}
