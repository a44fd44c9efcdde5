/*
 * Holds the result of grouping a hand: melds (CacPhom), partial groups (CacCa) and loose cards
 * (que). Each group is a List<BC>. CaBoBai keeps a list of such groups, counts them and flattens
 * them. CacPhom and CacCa each split their groups across two CaBoBai, and when merged they return
 * the first one's groups before the second's.
 */
using UnityEngine;
using System.Collections.Generic;

public class BaiPhom{
	public BaiPhom(){
		
	}

	public CacPhom phom;
	public CacCa ca;
	public List<BC> que;
	
	public List<BC> getListCa(){
		return ca.cacCa().getboBai();
	}

	public List<BC> getListPhom(){
		return phom.cacPhom().getboBai();
	}

	public int SoBaiPhom(){
		return phom.soBai();
	}
	
	public int SoBaiCa(){
		return ca.cacCa().soBai();
	}
}
public class CaBoBai{
	public List<List<BC>> boBai;
	public CaBoBai(){
		boBai = new List<List<BC>>();
	}

	/// <summary>
	/// Recreates the outer list if the public field was set to null. The group itself is stored,
	/// not copied.
	/// </summary>
	public void themBoBai(List<BC> _boBai){
		if(boBai == null){
			boBai = new List<List<BC>>();
		}
		boBai.Add(_boBai);
	}

	public int soBo(){
		return boBai.Count;
	}
	/// <summary>
	/// Counts cards across all groups, e.g. groups of 3 and 4 give 7.
	/// </summary>
	public int soBai(){
		int soBai = 0;
		for(int i = 0; i < boBai.Count; i ++){
			soBai += boBai[i].Count;
		}
		return soBai;
	}
	/// <summary>
	/// Builds a new list by passing each group, in order, to HamVeMang.ThemBaiVaoList.
	/// </summary>
	public List<BC> getboBai(){
		List<BC> lsBc = new List<BC>();
		for(int i = 0; i < boBai.Count; i ++){
			HamVeMang.ThemBaiVaoList(ref lsBc, boBai[i]);
		}
		return lsBc;
	}
}

public class CacCa{
	public CaBoBai caNgang;
	public CaBoBai caDoc;
	public CacCa(){
		caNgang = new CaBoBai();
		caDoc = new CaBoBai();
	}

	public CaBoBai cacCa(){
		CaBoBai cacCa = new CaBoBai();
		for(int i = 0; i < caNgang.soBo(); i ++){
			cacCa.themBoBai(caNgang.boBai[i]);
		}
		for(int i = 0; i < caDoc.soBo(); i ++){
			cacCa.themBoBai(caDoc.boBai[i]);
		}
		return cacCa;
	}

	public int soBo(){
		return caNgang.soBo() + caDoc.soBo();
	}
	
	public int soBai(){
		return caNgang.soBai() + caDoc.soBai();
	}
}

public class CacPhom{
	public CaBoBai phomAn;
	public CaBoBai phomBoc;
	
	public CacPhom(){
		phomAn = new CaBoBai();
		phomBoc = new CaBoBai();
	}
	bool isPhomAn(List<BC> phom){
		for(int i = 0; i < phom.Count; i ++){
			if(phom[i].isCayAn){
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// A group holding at least one isCayAn card goes to phomAn, and any other group goes to
	/// phomBoc.
	/// </summary>
	public void themPhom(List<BC> phom){
		if(isPhomAn(phom)){
			phomAn.themBoBai(phom);
		}else{
			phomBoc.themBoBai(phom);
		}
	}
	
	public CaBoBai cacPhom(){
		CaBoBai cacPhom = new CaBoBai();
		for(int i = 0; i < phomAn.soBo(); i ++){
			cacPhom.themBoBai(phomAn.boBai[i]);
		}
		for(int i = 0; i < phomBoc.soBo(); i ++){
			cacPhom.themBoBai(phomBoc.boBai[i]);
		}
		return cacPhom;
	}
	
	public int soPhom(){
		return phomAn.soBo() + phomBoc.soBo();
	}
	public int soBai(){
		return phomAn.soBai() + phomBoc.soBai();
	}
}
