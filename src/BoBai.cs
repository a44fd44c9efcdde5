/*
 * Holds a 52-entry deck of BC values and deals them from a moving read position, viTriBai. traoBai
 * shuffles the deck and resets that position. After that, chia, lBai and xemNoc read forward from
 * it. Entries before viTriBai count as dealt, so the overload of chia that takes a target first
 * swaps that target into the read position.
 */
using System.Collections.Generic;
using System;
using System.Linq;

public class BoBai
{
    private System.Random random = new System.Random (); //khoi tao random de tron bai
    private List<BC> danhSachBai; //danh sach cac bai chua troi nha
    public int viTriBai; //luu lai vi tri bai da chia
    public BoBai ()
    {
        danhSachBai = new List<BC> ();
        // So runs from 1 to 13 and Chat from 0 to 3, giving 13 × 4 = 52 entries, one for each
        // pair.
        for (int i = 1; i < 14; i++) {
            for (int j =0; j<4; j++) {
                danhSachBai.Add (new BC (i, j,false));
            }
        }
    }

    public string kiemTraBoBai ()
    {
        string s = HamVeMang.kiemTraBoBai (danhSachBai);
        // HamVeMang.kiemTraBoBai lists every (So, Chat) slot whose count is not exactly one, so a
        // report longer than two characters means an entry is missing or duplicated.
        if (s.Length > 2)
            UnityEngine.Debug.LogError ("loi roi, bo bai bi sai:" + s);
        return s;
    }

    public void traoBai ()
    {
        // Each position i is settled once and never revisited, so this is a Fisher–Yates shuffle
        // in which every ordering is equally likely.
        for (int i=0; i<danhSachBai.Count; i++) {
            // The swap target is drawn from the part not yet shuffled.
            int vt = random.Next (i, danhSachBai.Count); //Luu vi tri doi
            BC temp = danhSachBai [vt]; //luu the doi
            danhSachBai [vt] = danhSachBai [i]; //cho the troi xuong vi tri doi
            danhSachBai [i] = temp; //cho the doi len vi tri troi
        }
        // Dealing restarts from the top of the new order.
        viTriBai = 0;
    }

    public void fixBCNoc (int vtBatDauTim,int vtDoi, BC _BC)
    {
        // Every matching entry from vtBatDauTim onward is swapped with the one at vtDoi. With one
        // match per deck, the target ends up at vtDoi.
        for(int i=vtBatDauTim;i<danhSachBai.Count;i++){
            if (danhSachBai [i].Chat == _BC.Chat 
				&& danhSachBai [i].So == _BC.So) {
					BC temp = danhSachBai [i];
					danhSachBai [i] = danhSachBai [vtDoi];
					danhSachBai [vtDoi] = temp;
			}
        }
    }

    public List<BC> lBai (int iSoBai,List<BC> fixBC)
    {
        List<BC> ds = new List<BC>();
        for (int i = 0; i < iSoBai; i++) {
			// Positions beyond fixBC's length are dealt normally. For example, iSoBai 9 with 2
			// targets deals the two given entries, then 7 from the top.
			if(fixBC.Count<=i)
				ds.Add (chia ());
			else
				ds.Add (chia (fixBC[i]));
        }
        return ds;
    }

	public List<BC> lBai (int iSoBai)
	{
		List<BC> ds = new List<BC>();
		for (int i = 0; i < iSoBai; i++) {
			ds.Add (chia ());
		}
		return ds;
	}

    public int soBaiConLai ()
    {
        // For example, viTriBai 36 gives 52 − 36 = 16 left.
        return danhSachBai.Count - viTriBai;
    }
    public BC chia (BC fixBC)
    {
        // This only logs when the deck is exhausted; the code below still runs and indexes the
        // list.
        if (viTriBai >= danhSachBai.Count)
            UnityEngine.Debug.LogError ("BoBai.chia Het bai roi");
       
        for (int i=viTriBai; i<danhSachBai.Count; i++) {
            BC temp = danhSachBai [i];
            // The match is swapped into the read position and takes fixBC's isCayAn. If nothing
            // from viTriBai on matches, the top entry is dealt as is.
            if (temp.Chat == fixBC.Chat && temp.So == fixBC.So) {
                danhSachBai [i] = danhSachBai [viTriBai];
                danhSachBai [viTriBai] = temp;
                temp.isCayAn = fixBC.isCayAn;
                break;
			}
        }

        // Post-increment returns the entry at the current position, then advances past it.
        return danhSachBai [viTriBai++];
    }

    public BC bocCai ()
    {
        if (viTriBai >= danhSachBai.Count)
            UnityEngine.Debug.LogError ("BoBai.chia Het bai roi");

        // Picks from index 0 to 18 regardless of viTriBai, so nothing is advanced or removed.
        return danhSachBai [UnityEngine.Random.Range (0, 19)];
    }

    public BC chia ()
    {
        if (viTriBai >= danhSachBai.Count)
            UnityEngine.Debug.LogError ("BoBai.chia Het bai roi");

        return danhSachBai [viTriBai++];
    }

    public List<BC> xemNoc ()
    {
        List<BC> ds = new List<BC>();
        // Returns the undealt tail, in order, as a new list.
        for (int i = viTriBai; i < danhSachBai.Count; i++) {
            ds.Add (danhSachBai [i]);
        }
        return ds;
    }
}
