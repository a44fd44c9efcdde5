/*
 * Drives the lobby scene the way a player would. Each test enters "SanhCho" through Vao, presses
 * named controls with Nhan, and checks the rendered text from ManHinh.Ve, the saved PlayerPrefs
 * and the log kept by CanhTest. The tests cover the saved language, bet levels, free chips,
 * settings, leaderboard scores, data reset, quitting on a double back press and the ad timing.
 * Carriage returns are stripped before matching text that spans lines.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The lobby's jobs, through the scene as the start builds it.</summary>
public class SanhChoTest : CanhTest
{
	static void VaoSanh()
	{
		Vao("SanhCho");
		// One step lets the scene's start code run before anything is pressed.
		Engine.Step(0.05f);
	}

	[Fact]
	public void L1_ngonNguLuuLai_dangNhapMotLan()
	{
		CultureInfo cu = CultureInfo.CurrentUICulture;
		try {
			// A machine language with no translation falls back to English, and that choice is
			// saved.
			CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
			VaoSanh();
			Assert.Equal("English", PlayerPrefs.GetString("key_ngon_ngu"));
			Assert.Equal("English", Localization.language);
			Assert.Equal(DateTime.Now.DayOfYear, PlayerPrefs.GetInt("bat_dau_choi_game"));
			Assert.Contains("Analytics screen: Sanh cho", log);
			// The saved language wins over the machine's.
			CultureInfo.CurrentUICulture = new CultureInfo("vi-VN");
			VaoSanh();
			Assert.Equal("English", Localization.language);
			// Entering the lobby twice signs in only once.
			Assert.Single(log, "Play Games: signed in");
		} finally {
			CultureInfo.CurrentUICulture = cu;
		}
	}

	[Fact]
	public void L2_L7_mucCuocGapTamVaChipMienPhiMotLan()
	{
		// With 5000 chips and a saved bet of 1000, opening the bet picker replaces the bet with
		// C50 and selects go50.
		PlayerPrefs.SetInt("key_tien_nguoi_choi", 5000);
		PlayerPrefs.SetInt("key_tien_cuoc", 1000);
		VaoSanh();
		Nhan("PlayNow");
		Assert.Contains("tien: $5000", ManHinh.Ve());
		Assert.Contains("go50:\n      DaChon", ManHinh.Ve().Replace("\r", ""));
		Assert.Equal(ChonCuoc.C50, PlayerPrefs.GetInt("key_tien_cuoc"));
		Nhan("FreeChip");
		Nhan("NhanChip");
		PlayerPrefs.SetInt("key_tien_cuoc", 500);
		// After one free-chip claim the balance is 15000, so a saved bet of 500 stays, and exactly
		// one button is marked as chosen.
		Nhan("PlayNow");
		Assert.Contains("tien: $15k", ManHinh.Ve());
		Assert.Contains("Msg: You received 10,000 free chips!", ManHinh.Ve());
		Assert.Contains("go500:\n      DaChon", ManHinh.Ve().Replace("\r", ""));
		Assert.Single(ManHinh.Ve().Split('\n'), d => d.Trim() == "DaChon");
		// A second claim in the same run adds nothing, so the balance stays at 15000.
		Nhan("FreeChip");
		Nhan("NhanChip");
		Nhan("PlayNow");
		Assert.Equal(15000, PlayerPrefs.GetInt("key_tien_nguoi_choi"));
	}

	[Fact]
	public void L3_L4_chonMucCuocRoiChoi()
	{
		VaoSanh();
		Nhan("PlayNow");
		// Pressing go500 here stores C100, not C500.
		Nhan("go500");
		Assert.Equal(ChonCuoc.C100, PlayerPrefs.GetInt("key_tien_cuoc"));
		Nhan("go50");
		Assert.Contains("go50:\n      DaChon", ManHinh.Ve().Replace("\r", ""));
		Assert.Equal(ChonCuoc.C50, PlayerPrefs.GetInt("key_tien_cuoc"));
		Nhan("CloseChonCuoc");
		Assert.DoesNotContain("chonCuoc:", ManHinh.Ve());
		Nhan("PlayNow");
		Nhan("Play");
		Engine.Step(0.05f);
		// The chosen bet carries over to the table, and the player is dealt ten cards.
		Assert.Equal(ChonCuoc.C50, Ban.TienCuoc);
		Assert.Equal(10, Ban.nguoiChoi.lBaiTrenTay.Count);
	}

	[Fact]
	public void L5_caiDatLuuLaiVaDoiNgonNgu()
	{
		VaoSanh();
		Nhan("Setting");
		Engine.Step(0.05f);
		Assert.Contains("labNoiDung: Vibration", ManHinh.Ve());
		// These turn vibration and sound off, and each change is saved at once.
		Nhan("chbDung");
		Nhan("chbTieng");
		Assert.Equal(0, PlayerPrefs.GetInt("key_dung", 1));
		Assert.Equal(0, NGUITools.soundVolume);
		Nhan("NgonNgu");
		Assert.Contains("labNoiDung: Âm thanh", ManHinh.Ve());
		Assert.Equal("Vietnamese", PlayerPrefs.GetString("key_ngon_ngu"));
		Nhan("CloseSetting");
		Assert.DoesNotContain("caiDat:", ManHinh.Ve());
		// Sound stays off after entering the lobby again, and the labels come back in Vietnamese.
		VaoSanh();
		Assert.Equal(0, NGUITools.soundVolume);
		Nhan("Setting");
		Engine.Step(0.05f);
		Assert.Contains("labNoiDung: Rung\n      Khong", ManHinh.Ve().Replace("\r", ""));
		Nhan("chbTieng");
		Assert.Equal(1, NGUITools.soundVolume);
	}

	[Fact]
	public void L6_bangXepHangVaDiemSauVanThang()
	{
		VaoSanh();
		Nhan("XepHang");
		Assert.Contains(log, l => l.StartsWith("Play Games leaderboard:"));
		Nhan("PlayNow");
		Nhan("Play");
		Engine.Step(0.05f);
		// Three melds plus Kr: discarding Kr and then declaring a win reports the chip total to
		// one board and 1 to the other.
		ChiaChoNguoi("5b 5t 5r 7c 8c 9c Jb Jr Jc Kr");
		Nhan("K-Ro");
		Nhan("btDanh");
		Nhan("btU");
		int tien = Ban.nguoiChoi.Tien;
		Assert.Contains("Play Games: score " + tien + " reported to LEADERBOARD_ID_PLACEHOLDER_1", log);
		Assert.Contains("Play Games: score 1 reported to LEADERBOARD_ID_PLACEHOLDER_2", log);
		VaoSanh();
		Nhan("XepHang");
		Assert.Contains(log, l => l.StartsWith("Play Games leaderboard:") && l.Contains("LEADERBOARD_ID_PLACEHOLDER_1 = "));
	}

	[Fact]
	public void L8_xoaDuLieu()
	{
		PlayerPrefs.SetInt("key_tien_nguoi_choi", 500);
		VaoSanh();
		// Wiping the data resets the balance to $2000, whatever was saved before.
		Nhan("XoaDulieu");
		Nhan("PlayNow");
		Assert.Contains("tien: $2000", ManHinh.Ve());
	}

	[Fact]
	public void L9_thoatKhiNhanHaiLanTrong3Giay()
	{
		VaoSanh();
		Nhan("esc");
		Engine.Step(0.05f);
		Assert.Contains("Msg: Press again to quit.", ManHinh.Ve());
		// Once 3.1 s pass, the next back press starts over as a first press, so the game doesn't
		// quit. Only Thoat on the prompt quits.
		Engine.Run(3.1f);
		Nhan("esc");
		Engine.Step(0.05f);
		Assert.False(Application.daThoat);
		Engine.Run(1);
		Nhan("Thoat");
		Assert.True(Application.daThoat);
	}

	[Fact]
	public void L10_quangCaoSauVanThuHai()
	{
		VaoSanh();
		Assert.Contains("Interstitial ad loaded.", log);
		Nhan("PlayNow");
		Nhan("Play");
		Engine.Step(0.05f);
		// The first finished game shows no ad, and the second shows exactly one.
		ChoiHetVan();
		ChoDen(() => CoNut("nutVanMoi"));
		Assert.DoesNotContain(log, l => l.StartsWith("Audience Network interstitial shown"));
		Nhan("nutVanMoi");
		ChoiHetVan();
		ChoDen(() => CoNut("nutVanMoi"));
		Assert.Single(log, l => l.StartsWith("Audience Network interstitial shown"));
	}
}
