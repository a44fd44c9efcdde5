/*
 * Drives the table through its scene with xUnit facts. Each test starts from a freshly loaded
 * "PhongChoi" scene, reaches a state by pressing drawn names through Nhan or by overwriting hands
 * and piles directly, then steps the game clock with ChoDen or Engine.Run so the bots can act.
 * Assertions read the model lists, meld lists, money, PlayerPrefs keys and the text that
 * ManHinh.Ve draws. Hands are written in LuatBaiTest.Bai notation and compared as joined
 * toStringNumber names.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The table's jobs, through the scene as the start builds it.</summary>
public class BanChoiTest : CanhTest
{
	/// <summary>
	/// This runs after the base constructor, so PlayerPrefs are already cleared and the counters
	/// reset before the scene loads.
	/// </summary>
	public BanChoiTest()
	{
		Vao("PhongChoi");
	}

	/// <summary>
	/// Keeps the list's order, so comparisons through it also check order; an empty list gives an
	/// empty string.
	/// </summary>
	static string Ten(IEnumerable<BC> ds)
	{
		return string.Join(" ", ds.Select(b => b.toStringNumber()));
	}

	[Fact]
	public void T1_chiaBai()
	{
		BanChoi ban = Ban;
		// After the deal the player holds one card more than each bot and, as the buttons show,
		// discards first without drawing.
		Assert.Equal(10, ban.nguoiChoi.lBaiTrenTay.Count);
		Assert.All(new ChoNgoi[] { ban.may1, ban.may2, ban.may3 }, m => Assert.Equal(9, m.lBaiTrenTay.Count));
		List<BC> xep = new List<BC>(ban.nguoiChoi.lBaiTrenTay);
		// The sort works on a copy, because the ref call can replace the list it is given.
		SapXep.SapXepPhomCa(ref xep, new List<BC>());
		Assert.Equal(Ten(xep), Ten(ban.nguoiChoi.dsBaiTay.listBai));
		Assert.Contains("lblSoCay: 15", ManHinh.Ve());
		Assert.Contains("labelQua: 1/10", ManHinh.Ve());
		Assert.True(CoNut("btDanh"));
		Assert.False(CoNut("btBoc"));
	}

	[Fact]
	public void T2_motVongMayBocHoacAnRoiDanh()
	{
		BanChoi ban = Ban;
		ChiaBaiRoi();
		DanhCayCuoi();
		ChoDen(() => CoNut("btBoc"));
		May[] may = { ban.may1, ban.may2, ban.may3 };
		Assert.All(may, m => Assert.Equal(9, m.lBaiTrenTay.Count));
		// 15 is the pile count the label shows after the deal, so 15 minus what remains counts the
		// bots' draws. Adding their taken cards gives one pickup for each of the three bots.
		Assert.Equal(3, 15 - BanChoi.bobai.soBaiConLai() + may.Sum(m => m.lBaiAn.Count));
		// A taken card leaves the discarder's pile for the taker's taken list, so this sum counts
		// each of the four discards exactly once.
		Assert.Equal(4, new ChoNgoi[] { ban.nguoiChoi, ban.may1, ban.may2, ban.may3 }.Sum(c => c.lBaiDanh.Count + c.lBaiAn.Count));
		Assert.Same(ban.nguoiChoi, ban.nguoiDangDanh);
	}

	/// <summary>Waits until may3 holds 10 cards in the first round, then gives it and the player
	/// these hands: whichever of 2b 5t 9r Qc it throws, the player holds a pair for it.</summary>
	void DenLuotAnCuaNguoi()
	{
		BanChoi ban = Ban;
		ChiaBaiRoi();
		DanhCayCuoi();
		ChoDen(() => ban.nguoiDangDanh == ban.may3 && ban.may3.lBaiTrenTay.Count == 10);
		ban.may3.lBaiTrenTay = LuatBaiTest.Bai("Ab At Ar 6c 7c 8c 2b 5t 9r Qc");
		ban.may3.lBaiAn = new List<BC>();
		// Nine cards, because the player has already discarded this round: two of each rank may3
		// can throw, plus one single.
		ChiaChoNguoi("2t 2r 5b 5r 9b 9c Qb Qt Kt");
		ChoDen(() => CoNut("btBoc"));
	}

	[Fact]
	public void T3_T4_bocVaAnCoTraTienChuyenBai()
	{
		BanChoi ban = Ban;
		DenLuotAnCuaNguoi();
		Assert.True(CoNut("btAn"));
		BC bai = ban.baiCuaTren;
		int tienNguoi = ban.nguoiChoi.Tien, tienMay3 = ban.may3.Tien;
		Nhan("btAn");
		// Taking moves 50 from may3 to the player.
		Assert.Equal(tienNguoi + 50, ban.nguoiChoi.Tien);
		Assert.Equal(tienMay3 - 50, ban.may3.Tien);
		Assert.Contains(bai, ban.nguoiChoi.lBaiAn);
		Assert.Equal(10, ban.nguoiChoi.dsBaiTay.listBai.Count);
		Assert.True(CoNut("btDanh"));
		// The player's only discard moves over to may3, whose pile the take emptied.
		Engine.Run(1);
		Assert.Empty(ban.nguoiChoi.lBaiDanh);
		Assert.Single(ban.may3.lBaiDanh);
		Assert.Single(ban.may3.dsBaiDanh.listBai);
	}

	[Fact]
	public void T3_bocNoc()
	{
		BanChoi ban = Ban;
		DenLuotAnCuaNguoi();
		// The pile count is read before the draw, so the label must then show one less.
		int noc = BanChoi.bobai.soBaiConLai();
		Nhan("btBoc");
		Assert.Equal(10, ban.nguoiChoi.lBaiTrenTay.Count);
		Assert.Equal(10, ban.nguoiChoi.dsBaiTay.listBai.Count);
		Assert.Contains("lblSoCay: " + (noc - 1), ManHinh.Ve());
		Assert.True(CoNut("btDanh"));
		Assert.False(CoNut("btAn"));
	}

	[Fact]
	public void T5_T6_danhVaXepBai()
	{
		BanChoi ban = Ban;
		ChiaChoNguoi("Kt 7c 5b Jt 2r 9c 5r 8c Jb 5t");
		Nhan("btXapXep");
		// The three fives and the 7-8-9 Co run lead the sorted hand, and the cards outside any
		// meld follow them.
		Assert.Equal("5-Bich 5-Tep 5-Ro 7-Co 8-Co 9-Co J-Bich J-Tep 2-Ro K-Tep", Ten(ban.nguoiChoi.dsBaiTay.listBai));
		Nhan("btDanh");
		Assert.Contains("Msg: Choose a card to discard.", ManHinh.Ve());
		Assert.Equal(10, ban.nguoiChoi.lBaiTrenTay.Count);
		// Pressing a card's name marks it chosen, and the next btDanh discards the chosen card.
		Nhan("K-Tep");
		Assert.Contains("K-Tep (Chon)", ManHinh.Ve());
		Nhan("btDanh");
		Assert.Equal("K-Tep", Ten(ban.nguoiChoi.dsBaiDanh.listBai));
		Assert.Equal(9, ban.nguoiChoi.lBaiTrenTay.Count);
		Assert.False(CoNut("btDanh"));
		// Relaying the hand view shows that the K left the view's list, not just the screen.
		ban.nguoiChoi.dsBaiTay.sapXepLaiBai();
		Assert.DoesNotContain("K-Tep", Ten(ban.nguoiChoi.dsBaiTay.listBai));
		// The message is gone within 2.1 seconds of game time.
		Engine.Run(2.1f);
		Assert.DoesNotContain("Msg:", ManHinh.Ve());
	}

	/// <summary>The player's fourth discard, with may1 already laid down with a set of jacks.</summary>
	void DanhCayThuTu(string tay)
	{
		BanChoi ban = Ban;
		ban.may1.lBaiTrenTay = LuatBaiTest.Bai("Jb Jr Jc 3t 6b 9t Kb Kc 2c");
		ban.may1.haPhom(null);
		ChiaChoNguoi(tay);
		// Three earlier discards make the K the fourth, and that is when btHa is offered.
		ban.nguoiChoi.lBaiDanh = LuatBaiTest.Bai("2b 3b 4b");
		ban.nguoiChoi.dsBaiDanh.themDsBai(ban.nguoiChoi.lBaiDanh);
		Nhan("K-Ro");
		Nhan("btDanh");
	}

	[Fact]
	public void T7_T8_haPhomGuiBaiXong()
	{
		BanChoi ban = Ban;
		DanhCayThuTu("5b 5t 5r 7c 8c 9c Jt 2r Ab Kr");
		Assert.True(CoNut("btHa"));
		Assert.Contains("9-Co (Chon)", ManHinh.Ve());
		// The 9-Co comes preselected. Unchoosing it breaks the 7-8-9 run, so the laydown is
		// refused; choosing it again restores it.
		Nhan("9-Co");
		Nhan("btHa");
		Assert.Contains("Msg: The chosen cards are not a valid meld.", ManHinh.Ve());
		Nhan("9-Co");
		Nhan("btHa");
		Assert.Equal("5-Bich 5-Tep 5-Ro", Ten(ban.nguoiChoi.phomHa[0].listBc));
		Assert.Equal("7-Co 8-Co 9-Co", Ten(ban.nguoiChoi.phomHa[1].listBc));
		Assert.True(CoNut("btGui") && CoNut("btXong"));
		Nhan("btGui");
		Assert.Contains("Msg: Choose a card to send.", ManHinh.Ve());
		Nhan("2-Ro");
		Nhan("btGui");
		Assert.Contains("Msg: This card fits no meld.", ManHinh.Ve());
		Nhan("J-Tep");
		Nhan("btGui");
		Assert.Equal("J-Bich J-Tep J-Ro J-Co", Ten(ban.may1.phomHa[0].listBc));
		// The J went to may1's jacks, and the 2-Ro fit nothing, so these two stay in hand.
		Assert.Equal("A-Bich 2-Ro", Ten(ban.nguoiChoi.lBaiTrenTay.OrderBy(b => b.So)));
		Nhan("btXong");
		Assert.False(CoNut("btGui"));
		ChoDen(() => ban.nguoiDangDanh == ban.may1);
	}

	[Fact]
	public void T8_guiHetBaiLaThang()
	{
		BanChoi ban = Ban;
		// After the Kr is discarded, four fives and the 7-10 Co run lay down, leaving only the
		// J-Tep. Sending it empties the hand and ends it with a gain of 15 × 50 = 750.
		DanhCayThuTu("5b 5t 5r 5c 7c 8c 9c 10c Jt Kr");
		Nhan("btHa");
		int tien = ban.nguoiChoi.Tien;
		Nhan("J-Tep");
		Nhan("btGui");
		Assert.True(ban.isKetThucVan);
		Assert.True(ban.ktVan.gameObject.activeSelf);
		Assert.Equal(tien + 15 * 50, ban.nguoiChoi.Tien);
	}

	[Fact]
	public void T9_uTron()
	{
		BanChoi ban = Ban;
		ChiaChoNguoi("5b 5t 5r 7c 8c 9c Jb Jr Jc Kr");
		int[] tien = { ban.nguoiChoi.Tien, ban.may1.Tien, ban.may2.Tien, ban.may3.Tien };
		Nhan("K-Ro");
		Nhan("btDanh");
		// After discarding the Kr, all nine remaining cards form three melds, so btU is offered.
		Assert.True(CoNut("btU"));
		Nhan("btU");
		Assert.True(ban.isKetThucVan);
		Assert.Equal(tien[0] + 750, ban.nguoiChoi.Tien);
		// Each bot pays 250, and the player gets 3 × 250 = 750.
		Assert.Equal(new[] { tien[1] - 250, tien[2] - 250, tien[3] - 250 }, new[] { ban.may1.Tien, ban.may2.Tien, ban.may3.Tien });
		Assert.Contains("U", ManHinh.Ve().Split('\n').Select(d => d.Trim()));
		Assert.False(CoNut("btDanh"));
	}

	[Fact]
	public void T10_hetVanXepHangTraTienVanMoi()
	{
		BanChoi ban = Ban;
		ChoNgoi[] cho = { ban.nguoiChoi, ban.may1, ban.may2, ban.may3 };
		int[] tien = cho.Select(c => c.Tien).ToArray();
		ChoiHetVan();
		// Settlement only moves money between the four seats, so the total is unchanged.
		Assert.Equal(tien.Sum(), cho.Sum(c => c.Tien));
		Assert.Equal(1, PlayerPrefs.GetInt("key_van_thang_nguoi_choi") + PlayerPrefs.GetInt("key_van_thua_nguoi_choi"));
		Assert.Equal(ban.nguoiChoi.Tien, PlayerPrefs.GetInt("key_tien_nguoi_choi"));
		string[] hang = ManHinh.Ve().Split('\n').Select(d => d.Trim()).ToArray();
		Assert.True(hang.Contains("Nhat") || hang.Contains("U"));
		// The new-hand button is hidden when the hand ends and is offered once 5.1 seconds have
		// passed.
		Assert.False(CoNut("nutVanMoi"));
		Engine.Run(5.1f);
		Nhan("nutVanMoi");
		Assert.False(ban.ktVan.gameObject.activeSelf);
		// The seat kept in nhatVanTruoc starts the new hand with 10 cards, and the gift counter
		// goes up to 2/10.
		Assert.Equal(10, ban.nhatVanTruoc.lBaiTrenTay.Count);
		Assert.Contains("labelQua: 2/10", ManHinh.Ve());
	}

	[Fact]
	public void T10_hetVanSauKhiNguoiTraUBaCayAn()
	{
		BanChoi ban = Ban;
		// The first hand is won by may1 with three taken cards. The second settlement must still
		// move money while keeping the total.
		ban.nguoiDanhTruoc = ban.nguoiChoi;
		ban.may1.lBaiAn = LuatBaiTest.Bai("5b 7c Jt");
		ban.uRoi(ban.may1);
		Engine.Run(5.1f);
		Nhan("nutVanMoi");
		ChoNgoi[] cho = { ban.nguoiChoi, ban.may1, ban.may2, ban.may3 };
		int[] tien = cho.Select(c => c.Tien).ToArray();
		ban.ketThucVan();
		Assert.Equal(tien.Sum(), cho.Sum(c => c.Tien));
		Assert.NotEqual(tien, cho.Select(c => c.Tien).ToArray());
	}

	[Fact]
	public void T10_hetTienHaMucCuoc()
	{
		BanChoi ban = Ban;
		ban.TienCuoc = 1000;
		ChiaChoNguoi("5b 5t 5r 7c 8c 9c Jb Jr Jc Kr");
		// The player's 500 cannot cover a 1000 stake, so after the hand the stake drops to C500
		// and is saved under key_tien_cuoc.
		ban.may1.Tien = 100;
		ban.nguoiChoi.Tien = 500;
		ban.uRoi(ban.may1);
		Assert.Equal(ChonCuoc.C500, ban.TienCuoc);
		Assert.Equal(ChonCuoc.C500, PlayerPrefs.GetInt("key_tien_cuoc"));
		Assert.Contains("Msg: You cannot cover the stake of 1000$, so it is lowered to 500$.", ManHinh.Ve());
	}

	[Fact]
	public void T11_quaSau10Van()
	{
		// Nine hands played, then a reload makes the counter read 10/10, which offers the gift.
		// Taking it pays a positive amount and resets the counter to 0/10.
		Qua.iSoVan = 9;
		Vao("PhongChoi");
		Assert.Contains("labelQua: 10/10", ManHinh.Ve());
		int tien = Ban.nguoiChoi.Tien;
		Nhan("nutQUa");
		Assert.True(Ban.nguoiChoi.Tien > tien);
		Assert.Contains("Msg: You received a gift of " + (Ban.nguoiChoi.Tien - tien) + "$!", ManHinh.Ve());
		Assert.Contains("labelQua: 0/10", ManHinh.Ve());
		Assert.False(CoNut("nutQUa"));
	}

	[Fact]
	public void T12_rungVaTiengTheoCaiDat()
	{
		// With key_dung at 0 and the volume at 0, a full round neither vibrates nor plays a sound.
		// The log catches both calls as plain log lines.
		PlayerPrefs.SetInt("key_dung", 0);
		NGUITools.soundVolume = 0;
		ChiaBaiRoi();
		DanhCayCuoi();
		ChoDen(() => CoNut("btBoc"));
		Assert.DoesNotContain("Handheld.Vibrate", log);
		Assert.DoesNotContain(log, l => l.StartsWith("PlaySound"));
		PlayerPrefs.SetInt("key_dung", 1);
		NGUITools.soundVolume = 1;
		Nhan("btBoc");
		DanhCayCuoi();
		ChoDen(() => CoNut("btBoc"));
		Assert.Contains("Handheld.Vibrate", log);
		Assert.Contains("PlaySound auDanh", log);
	}

	[Fact]
	public void T13_xemBaiMay()
	{
		// Pressing may2's avatar opens a debug list holding exactly that bot's hand.
		Nhan("avatarMay2");
		Assert.Equal(Ten(Ban.may2.lBaiTrenTay), Ten(Tim<DebugShowListCard>().dsbai.listBai));
		Assert.Contains("debug:", ManHinh.Ve());
		Nhan("CloseDebug");
		Assert.DoesNotContain("debug:", ManHinh.Ve());
	}

	[Fact]
	public void TinhDanh_giuPhom()
	{
		BanChoi ban = Ban;
		ChiaBaiRoi();
		DanhCayCuoi();
		ChoDen(() => ban.nguoiDangDanh == ban.may1 && ban.may1.lBaiTrenTay.Count == 10);
		// The hand is replaced while may1 holds 10 cards, so its discard must be one of the four
		// singles, and six meld cards remain in the nine it keeps.
		ban.may1.lBaiTrenTay = LuatBaiTest.Bai("5b 5t 5r 7c 8c 9c 2b Jt Kr 4r");
		ban.may1.lBaiAn = new List<BC>();
		ChoDen(() => ban.may1.lBaiTrenTay.Count == 9);
		Assert.Contains(ban.may1.lBaiDanh.Single().toStringNumber(), new[] { "2-Bich", "J-Tep", "K-Ro", "4-Ro" });
		Assert.Equal(6, SapXep.SapXepPhomCa(ref ban.may1.lBaiTrenTay, new List<BC>()).SoBaiPhom());
	}
}
