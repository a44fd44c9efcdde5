/*
 * Computer-controlled seat. At the start of a round it refills its balance if that balance has
 * fallen to the stake or below, then plays through the base class's an and danh.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class May : ChoNgoi
{
	public override void vanMoi ()
	{
		// A refill sets the balance to 68–167 times the stake.
		if (Tien <= UnityEngine.PlayerPrefs.GetInt ("key_tien_cuoc", ChonCuoc.C50)) {
			Tien = UnityEngine.Random.Range (68, 168) * UnityEngine.PlayerPrefs.GetInt ("key_tien_cuoc", ChonCuoc.C50);
		}
		base.vanMoi ();
		dsBaiAn.xoaHetBai();
	}

    public IEnumerator tudongAn (Bai _an)
    {
        an (_an);

        dsBaiAn.themBai (_an,true);
        yield return new WaitForSeconds (HangSo.DOI_DANH);

    }

    public void tudongDanh (BC _trenTay)
    {
        Bai bai = taoBai(_trenTay,this.baiUp.gameObject);
        danh (bai);
    }
}
