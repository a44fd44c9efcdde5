/*
 * Checks the card rules by calling the game's static helpers directly. These cover sorting a hand
 * into melds (phom), near-melds (ca) and loose cards (que), and deciding whether a discarded card
 * may be taken. They also cover finding cards to lay off, counting cards still live, dealing from
 * the deck, and formatting money. Hands are built from text by Bai and read back as text by Ten,
 * so each expected string is the card order the code produced. Parallel runs are switched off
 * because tests write shared statics such as BanChoi.mangCacBaiDaDanh and the current culture.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The card rules, through the game's own classes.</summary>
public class LuatBaiTest
{
	/// <summary>Cards written as "5c 10b Kr": rank, then b(ich) t(ep) r(o) c(o).</summary>
	public static List<BC> Bai(string s)
	{
		// The rank is the text before the last character, looked up in the list and shifted by
		// one, so A is 1 and K is 13. The suit is the last character's place in "btrc". For
		// example, "10b" gives rank 10, suit 0. An unknown rank becomes 0. Cards must be split by
		// single spaces, since an empty piece makes Substring throw.
		return s.Split(' ').Select(c => new BC("A 2 3 4 5 6 7 8 9 10 J Q K".Split(' ').ToList().IndexOf(c.Substring(0, c.Length - 1)) + 1, "btrc".IndexOf(c[c.Length - 1]))).ToList();
	}

	static string Ten(IEnumerable<BC> ds)
	{
		// Each card prints through toStringNumber, as in "5-Bich", joined by single spaces.
		return string.Join(" ", ds.Select(b => b.toStringNumber()));
	}

	[Fact]
	public void SapXepPhomCa_xepPhomCaRoiQue()
	{
		List<BC> tay = Bai("Kt 7c 5b Jt 2r 9c 5r 8c Jb 4r 5t");
		// The empty list means no cards have been taken from other players. The hand goes in by
		// ref because the call reorders it.
		BaiPhom bp = SapXep.SapXepPhomCa(ref tay, new List<BC>());
		Assert.Equal("5-Bich 5-Tep 5-Ro 7-Co 8-Co 9-Co", Ten(bp.getListPhom()));
		Assert.Equal("J-Bich J-Tep 2-Ro 4-Ro", Ten(bp.getListCa()));
		Assert.Equal("K-Tep", Ten(bp.que));
		// The hand is rewritten in order: melds, then near-melds, then loose cards.
		Assert.Equal("5-Bich 5-Tep 5-Ro 7-Co 8-Co 9-Co J-Bich J-Tep 2-Ro 4-Ro K-Tep", Ten(tay));

		// Four of a kind is one meld; with a run it gives up a card so both melds stand.
		tay = Bai("6b 6t 6r 6c 9c");
		Assert.Equal(4, SapXep.SapXepPhomCa(ref tay, new List<BC>()).SoBaiPhom());
		// With 7b 8b present, the four sixes split into 6b 7b 8b and 6t 6r 6c, which gives two
		// melds and six cards.
		tay = Bai("6b 6t 6r 6c 7b 8b");
		bp = SapXep.SapXepPhomCa(ref tay, new List<BC>());
		Assert.Equal(2, bp.phom.soPhom());
		Assert.Equal(6, bp.SoBaiPhom());
	}

	[Fact]
	public void TimPhom_phomPhaiChuaCayAn()
	{
		List<BC> tay = Bai("3r 4r 5r 5b 5t");
		// Marks 5t as a taken card, so the best hand must keep it inside a meld. The run 3r 4r 5r
		// therefore loses out to the set of fives.
		tay[4].isCayAn = true;
		BaiPhom bp = SapXep.SapXepPhomCa(ref tay, new List<BC> { tay[4] });
		Assert.Equal("5-Bich 5-Tep 5-Ro", Ten(bp.phom.phomAn.getboBai()));
		Assert.Equal(0, bp.phom.phomBoc.soBo());
		Assert.Equal("3-Ro 4-Ro", Ten(bp.getListCa()));
	}

	static ChoNgoi Cho(bool isMay, string tay, string baiAn = null)
	{
		// Builds a seat as a computer or a human component. Each taken card goes into lBaiAn, and
		// a Clone of it is added to the hand.
		ChoNgoi cho = isMay ? (ChoNgoi)new GameObject("may").AddComponent<May>() : new GameObject("nguoi").AddComponent<NguoiChoi>();
		cho.isMay = isMay;
		cho.lBaiTrenTay = Bai(tay);
		cho.lBaiAn = new List<BC>();
		if (baiAn != null)
			foreach (BC an in Bai(baiAn)) {
				an.isCayAn = true;
				cho.lBaiAn.Add(an);
				cho.lBaiTrenTay.Add(an.Clone());
			}
		return cho;
	}

	[Fact]
	public void TinhAn_tuChoiHaiCayAnMotPhom_vaLuatRiengNguoiChoi()
	{
		Assert.True(TinhAn.An(Bai("5r")[0], Cho(false, "5b 5t 2c 9r Kt Jb 7t 3b")));
		// 10c would join 7c 8c 9c, whose 9c was taken already.
		Assert.False(TinhAn.An(Bai("10c")[0], Cho(false, "7c 8c 2b 5t Kr Jb 3t 6r", "9c")));
		// The best hand keeps the run of five and leaves 5b out; only the player may still take it,
		// as 5b 5t 5c is a meld too.
		Assert.True(TinhAn.An(Bai("5b")[0], Cho(false, "3c 4c 5c 6c 7c 5t")));
		// The hand is the same as in the line above, and only isMay differs, so the computer is
		// held to the stricter rule.
		Assert.False(TinhAn.An(Bai("5b")[0], Cho(true, "3c 4c 5c 6c 7c 5t")));
	}

	[Fact]
	public void TimCayGui_boBaVaHaiDauPhomDoc()
	{
		// The first list is the hand and the second is a meld. 7r lays off on three sevens, but
		// once all four are down nothing fits.
		Assert.Equal("7-Ro", Ten(TimCayGui.dsGui(Bai("2b 7r Kc"), Bai("7b 7t 7c"))));
		Assert.Empty(TimCayGui.dsGui(Bai("2b 7r Kc"), Bai("7b 7t 7c 7r")));
		// The run 7c 8c 9c grows upward to 10c and then Jc before 6c joins at the low end. 6b and
		// Kc never fit.
		Assert.Equal("10-Co J-Co 6-Co", Ten(TimCayGui.dsGui(Bai("6c 6b 10c Jc Kc"), Bai("7c 8c 9c"))));
		Assert.Empty(TimCayGui.dsGui(Bai("6c"), Bai("7c 8c 9b")));
	}

	[Fact]
	public void KiemTraPhom_ngangDocVaCoPhom()
	{
		Assert.True(KiemTraPhom.IsPhomNgang(Bai("9b 9r 9c")));
		Assert.False(KiemTraPhom.IsPhomNgang(Bai("9b 9r")));
		Assert.False(KiemTraPhom.IsPhomNgang(Bai("9b 9r 8c")));
		Assert.True(KiemTraPhom.IsPhomDoc(Bai("3t 4t 5t 6t")));
		Assert.False(KiemTraPhom.IsPhomDoc(Bai("3t 4t 5r")));
		Assert.False(KiemTraPhom.IsPhomDoc(Bai("3t 5t 6t")));
		Assert.True(KiemTraPhom.coPhom(Bai("9b 9r"), Bai("9c")[0]));
		Assert.True(KiemTraPhom.coPhom(Bai("4t 6t"), Bai("5t")[0]));
		Assert.False(KiemTraPhom.coPhom(Bai("4t 6r 9b"), Bai("5t")[0]));
		List<BC> an = Bai("9b 9r");
		an[0].isCayAn = true;
		// A card that would only meet a taken card doesn't count as a meld.
		Assert.False(KiemTraPhom.coPhom(an, Bai("9c")[0]));
	}

	[Fact]
	public void KiemTraCa_soCayConAnDuoc()
	{
		// Clears the played-card table, so every card counts as still live. It is indexed as
		// [suit][rank − 1].
		BanChoi.mangCacBaiDaDanh = HamVeMang.taoMangChuaSoCayBai();
		// 5c 6c waits on 4c and 7c, which gives 2. Qc Kc only has Jc, since nothing lies above K.
		// Ac 2c only has 3c.
		Assert.Equal(2, KiemTraCa.soCayCoTheAn(Bai("5c 6c")));
		Assert.Equal(1, KiemTraCa.soCayCoTheAn(Bai("Qc Kc")));
		Assert.Equal(1, KiemTraCa.soCayCoTheAn(Bai("Ac 2c")));
		Assert.Equal(1, KiemTraCa.soCayCoTheAn(Bai("5c 7c")));
		Assert.Equal(0, KiemTraCa.soCayCoTheAnCaDoc(Bai("5c")[0], Bai("6r")[0]));
		Assert.Equal(0, KiemTraCa.soCayCoTheAnCaDoc(Bai("3c")[0], Bai("9c")[0]));
		// These mark 4c, 6c and 8r as played. 5c 6c then keeps only 7c, 5c 7c loses 6c, and 8b 8t
		// keeps only 8c.
		BanChoi.mangCacBaiDaDanh[BC.CO][3] = 1;
		BanChoi.mangCacBaiDaDanh[BC.CO][5] = 1;
		BanChoi.mangCacBaiDaDanh[BC.RO][7] = 1;
		Assert.Equal(1, KiemTraCa.soCayCoTheAn(Bai("5c 6c")));
		Assert.Equal(0, KiemTraCa.soCayCoTheAn(Bai("5c 7c")));
		Assert.Equal(1, KiemTraCa.soCayCoTheAn(Bai("8b 8t")));
		// In 3c 5c 6c, the 3c belongs to no pair, so it is the loose card.
		Assert.Equal("3-Co", Ten(KiemTraCa.cacCayQueTrongCa(Bai("3c 5c 6c"))));
	}

	[Fact]
	public void BoBai_52CayKhacNhau_chiaDungSoCay()
	{
		BoBai bo = new BoBai();
		bo.traoBai();
		Assert.Equal(string.Empty, bo.kiemTraBoBai());
		List<BC> chia = bo.lBai(10);
		chia.AddRange(bo.lBai(9));
		// 52 cards minus 10 and 9 dealt leaves 33. Distinct names confirm that no card was dealt
		// twice.
		Assert.Equal(33, bo.soBaiConLai());
		Assert.Equal(19, chia.Select(b => b.toStringNumber()).Distinct().Count());
		// A card asked for by chia comes out of the stock next, wherever it lay.
		BC cuoi = bo.xemNoc().Last();
		// chia takes a copy of the card and returns the matching card from the stock, which drops
		// to 32.
		Assert.Equal(cuoi.toStringNumber(), bo.chia(cuoi.Clone()).toStringNumber());
		Assert.Equal(32, bo.xemNoc().Count);
	}

	[Fact]
	public void TienVaMucCuoc()
	{
		Assert.Equal(ChonCuoc.C500, ChonCuoc.mucCuocMoi(1000));
		Assert.Equal(ChonCuoc.C50, ChonCuoc.mucCuocMoi(50));
		Assert.Equal(ChonCuoc.C50, ChonCuoc.mucCuocMoi(777));
		Assert.Equal("$9999", HamVeString.sTien(9999));
		// From 15500 upward, amounts shorten with the remainder dropped: 15500 prints $15k and
		// 2500000 prints $2m.
		Assert.Equal("$15k", HamVeString.sTien(15500));
		Assert.Equal("$2m", HamVeString.sTien(2500000));
		// The invariant culture fixes the comma group separator expected in "12,500".
		System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		TextTien tt = new GameObject("tien").AddComponent<TextTien>();
		tt.text = tt.gameObject.AddComponent<UILabel>();
		tt.addText(12500);
		Assert.Equal("+ 12,500$", tt.text.text);
		// With isAm set, the sign prints as "- " followed by the value's magnitude.
		tt.isAm = true;
		tt.addText(-50);
		Assert.Equal("- 50$", tt.text.text);
	}
}
