using System.Collections.Generic;

public class HamVeMang
{
	public static bool xoaBC(ref List<BC> _listBC,BC _BC){
		for (int i = 0; i < _listBC.Count; i++) {
			// Cards match by rank and suit, not by reference, and only the first match is removed.
			if(_listBC[i].So==_BC.So&&_listBC[i].Chat==_BC.Chat){
				_listBC.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Bich
	/// Tep
	/// Ro
	/// Co
	/// 
	/// Khoi tao mang 4 dong va 13 cot dat toan bo gia tri bang 0
	/// </summary>
	public static int[][] taoMangChuaSoCayBai(){
		// The first index is suit (0 to 3) and the second is rank minus 1 (0 to 12).
		int[][] mangOut = new int[4][];
		for (int c = 0; c < 4; c++) {
			mangOut[c]=new int[13];
			for (int r = 0; r < 13; r++) {
				mangOut[c][r] = 0;
			}
		}
		return mangOut;
	}

	/// <summary>
	/// Bich
	/// Tep
	/// Ro
	/// Co
	/// 
	/// Clone mang cay bai da troi, cay bai nao da duoi chot co gia tri bang 1
	/// </summary>
	public static int[][] cloneMangChuaSoCayBai (int[][] _MAP){
		int[][] mangOut = new int[4][];
		for (int c = 0; c < 4; c++) {
			mangOut [c] = new int[13];
			for (int r = 0; r < 13; r++) {
				// This is a deep copy, so changing the result leaves _MAP unchanged.
				mangOut [c] [r] = _MAP [c] [r];
			}
		}
		return mangOut;
	}

	/// <summary>
	/// Bich
	/// Tep
	/// Ro
	/// Co
	/// 
	/// Khoi tao ma tran chua cac quan bai da troi, gia tri bang 0.
	/// </summary>
	public static void reSetMang (ref int[][] MAP){
		for (int c = 0; c < 4; c++) {
			for (int r = 0; r < 13; r++) {
				MAP[c][r] = 0;
			}
		}
	}

	public static string kiemTraBoBai (List<BC> listBC)
	{
		string sOut = string.Empty;
		int[][] mang = HamVeMang.taoMangChuaSoCayBai ();
		for (int b = 0; b < listBC.Count; b++) {
			// Each card increments its own cell; a rank outside 1 to 13 or a suit outside 0 to 3
			// throws.
			mang [listBC [b].Chat] [listBC [b].So - 1]++;
		}

		for (int b = 0; b < 4; b++) {
			for (int so = 0; so < 13; so++) {
				// Each cell not equal to 1 is reported as [rank index, suit] = count.
				if (mang [b] [so] != 1) {
					sOut += "[" + so + "," + b + "] = " + mang [b] [so] + ". ";
				}
			}

		}
		return sOut;
	}

	public static string Chat(int _chat){
		// Suit codes 0 to 3 as used across the game; any other value gives an empty name.
		switch(_chat){
			case 0:
				return "Bích";
			case 1:
				return "Tép";
			case 2:
				return "Rô";
			case 3:
				return "Cơ";
			default:
				return string.Empty;
		}
	}
	public static string inBoBai(List<BC> _listBC){
		string s=string.Empty;
		for(int i=0;i<_listBC.Count;i++)
			s+= _listBC[i].So +HamVeMang.Chat(_listBC[i].Chat)+" ,";
		return s;
	}

	public static void ThemBaiVaoList(ref List<BC> listPhom,List<BC> dsBai){
		for(int i=0;i<dsBai.Count;i++)listPhom.Add(dsBai[i]);
	}
}
