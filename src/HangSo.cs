/*
 * Holds shared constants: delays, starting money, the played-card count that triggers automatic
 * laying, turn-state codes, PlayerPrefs key strings and seat names.
 */
using UnityEngine;

class HangSo {

public static float DOI_LUOT_MOI = 2;//giay
public static float DOI_DANH = 1;//giay
public static int SO_TIEN_LUC_DAU = 2000;
public static int SO_CAY_HA = 4;
	/// <summary>
	/// These codes are written to ChoNgoi.trangThai as a seat acts, so each must stay distinct.
	/// </summary>
	public static int DEN_LUOT=1;
	public static int AN=2;
public static int BOC_BAI=3;
	public static int DA_DANH=4;
	public static int CHUA_DEN_LUOT=0;
	/// <summary>
	/// ChoNgoi and others also write some of these keys as literals, such as "key_tien_nguoi_choi",
	/// so changing a value here does not change those writes.
	/// </summary>
	public const string KEY_NGON_NGU = "key_ngon_ngu";
	public const string KEY_TIEN_CUOC = "key_tien_cuoc";
	public const string KEY_TIEN_NGUOI_CHOI = "key_tien_nguoi_choi";
	public const string KEY_VAN_THANG_NGUOI_CHOI = "key_van_thang_nguoi_choi";
	public const string KEY_VAN_THUA_NGUOI_CHOI = "key_van_thua_nguoi_choi";
	public const string KEY_BAT_DAU_CHOI = "bat_dau_choi_game";
	public const string KEY_LIKE_FB = "key_like_fb";
	public const string KEY_FREE_NGAY = "key_free_ngay";
	public const string KEY_FREE_5Sao = "key_free_5_sao";
	public const string KEY_FREE_CAI_5SAO = "key_free_cai_5sao";
	public const string KEY_DIEM_NGUOI_CHOI = "key_diem_nguoi_choi";
	public const string KEY_DIEM_MAY1 = "key_diem_may1";
	public const string KEY_DIEM_MAY2 = "key_diem_may2";
	public const string KEY_DIEM_MAY3 = "key_diem_may3";
	public const string KEY_DUNG = "key_dung";
	public const string KEY_TIENG = "key_tieng";
	public const string KEY_NGHI_NHANH = "key_nghi_nhanh";

	public const int THOI_GIAN_NGHI = 10;
	/// <summary>
	/// ChoNgoi.Diem compares Ten with these same strings to choose a score key.
	/// </summary>
	public const string TEN_1 = "May 1";
	public const string TEN_2 = "May 2";
	public const string TEN_3 = "May 3";
	public const string NGUOI_CHOI = "Bạn";
}
