using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Builds the scenes as the start does, on PlayerPrefs of the tests' own, and steps the game clock
/// instead of waiting. Any error logged by the game fails the test.
/// </summary>
public abstract class CanhTest : IDisposable
{
	protected List<string> log = new List<string>();
	List<string> loi = new List<string>();
	Application.LogCallback ghi;

	protected CanhTest()
	{
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "phom-test-playerprefs.txt");
		PlayerPrefs.DeleteAll();
		DungCanh.DangKy();
		Qua.iSoVan = 0;
		SanhCho.isHoiDangNhapBangXepHang = false;
		typeof(SanhCho).GetField("countToShowInterstitialAd", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		Application.daThoat = false;
		NGUITools.soundVolume = 1;
		// English, whatever the machine's language or the last test's choice.
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		Localization.language = "English";
		ghi = (s, stackTrace, loai) => (loai == LogType.Log ? log : loi).Add(s);
		Application.logMessageReceived += ghi;
	}

	public void Dispose()
	{
		Application.logMessageReceived -= ghi;
		Assert.Empty(loi);
	}

	protected static void Vao(string canh)
	{
		SceneManager.LoadScene(canh);
		Engine.Step(0.05f);
	}

	protected static T Tim<T>() where T : Component
	{
		return Engine.TatCaDoiTuong().Select(g => g.GetComponent<T>()).First(c => c != null);
	}

	protected static void Nhan(string lenh)
	{
		Assert.True(ManHinh.Nhan(lenh), "nothing answers to " + lenh);
	}

	protected static bool CoNut(string ten)
	{
		return ManHinh.Ve().Split('\n').Last().Split(' ').Contains(ten);
	}

	/// <summary>Steps frames until the condition holds; fails, showing the screen, when the time runs out.</summary>
	protected static void ChoDen(Func<bool> dieuKien, float toiDa = 60)
	{
		for (float het = Time.time + toiDa; Time.time < het && !dieuKien();)
			Engine.Step(0.05f);
		Assert.True(dieuKien(), ManHinh.Ve());
	}

	protected static BanChoi Ban { get { return Tim<BanChoi>(); } }

	/// <summary>Gives the player this hand, shown as the deal shows it.</summary>
	protected static void ChiaChoNguoi(string bai)
	{
		Ban.nguoiChoi.lBaiTrenTay = LuatBaiTest.Bai(bai);
		Ban.nguoiChoi.dsBaiTay.themDsBai(Ban.nguoiChoi.lBaiTrenTay, true);
	}

	/// <summary>Hands that two rounds cannot turn into a win, so that a round comes back to the player.</summary>
	protected static void ChiaBaiRoi()
	{
		foreach (May may in new[] { Ban.may1, Ban.may2, Ban.may3 })
			may.lBaiTrenTay = LuatBaiTest.Bai("Ab 3t 5r 7c 9b Jt Kr 2c 6b");
		ChiaChoNguoi("Ab 3t 5r 7c 9b Jt Kr 2c 6b Qr");
	}

	/// <summary>Chooses the last card of the player's hand and discards it.</summary>
	protected static void DanhCayCuoi()
	{
		Nhan(Ban.nguoiChoi.dsBaiTay.listBai.Last().toStringNumber());
		Nhan("btDanh");
	}

	/// <summary>Plays the player's turns with the buttons until the hand ends, discarding the last card.</summary>
	protected static void ChoiHetVan()
	{
		ChoDen(() => {
			if (Ban.isKetThucVan)
				return true;
			foreach (string nut in new[] { "btU", "btHa", "btXong", "btAn", "btBoc" })
				if (CoNut(nut)) {
					Nhan(nut);
					return false;
				}
			if (CoNut("btDanh"))
				DanhCayCuoi();
			return false;
		}, 600);
	}
}
