using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The console screen: what a player would see of the scene, as text, and typed commands as clicks.
/// </summary>
public static class ManHinh
{
	/// <summary>Every visible object that shows something, one line each, indented under its parent: a
	/// label's text, a card, a placeholder by its object's name; then the buttons that can be clicked.</summary>
	public static string Ve()
	{
		List<string> dong = new List<string>();
		foreach (GameObject go in Engine.TatCaDoiTuong().Where(g => g.transform.parent == null))
			VeDoiTuong(go, "", dong);
		dong.Add("Buttons: " + string.Join(" ", CacNut().Where(n => n.GetComponentInParent<Bai>() == null).Select(n => n.name)));
		return string.Join(Environment.NewLine, dong);
	}

	static void VeDoiTuong(GameObject go, string le, List<string> dong)
	{
		if (!go.activeSelf)
			return;
		Bai bai = go.GetComponent<Bai>();
		if (bai != null) {
			// A chosen card is raised, a marked one shows its mark.
			dong.Add(le + bai.toStringNumber() + (go.transform.Find("Ngua").localPosition.y > 0 ? " (Chon)" : "") + (bai.DanhDau ? " (DanhDau)" : ""));
			return;
		}
		UILabel nhan = go.GetComponent<UILabel>();
		string rieng = nhan != null && nhan.text.Length > 0 ? go.name + ": " + nhan.text
			: go.GetComponent<UISprite>() != null ? go.name : null;
		int viTri = dong.Count;
		if (rieng != null)
			dong.Add(le + rieng);
		foreach (Transform con in go.transform)
			VeDoiTuong(con.gameObject, le + "  ", dong);
		// An object that shows nothing itself heads what its children show.
		if (rieng == null && dong.Count > viTri)
			dong.Insert(viTri, le + go.name + ":");
	}

	static IEnumerable<GameObject> CacNut()
	{
		return Engine.TatCa<UIButton>().Where(n => n.isEnabled).Select(n => n.gameObject);
	}

	/// <summary>A button's name clicks it, a card as the screen shows it clicks that card, "esc" presses
	/// Escape. False when nothing answers to the command.</summary>
	public static bool Nhan(string lenh)
	{
		if (lenh.Equals("esc", StringComparison.OrdinalIgnoreCase)) {
			Input.NhanPhim(KeyCode.Escape);
			return true;
		}
		List<GameObject> cacNut = CacNut().ToList();
		GameObject nut = cacNut.FirstOrDefault(n => n.GetComponentInParent<Bai>() == null && n.name.Equals(lenh, StringComparison.OrdinalIgnoreCase))
			?? cacNut.FirstOrDefault(n => {
				Bai bai = n.GetComponentInParent<Bai>();
				return bai != null && bai.toStringNumber().Equals(lenh, StringComparison.OrdinalIgnoreCase);
			});
		if (nut == null)
			return false;
		// As NGUI's camera does: the click goes to every script of the object.
		nut.SendMessage("OnClick", null);
		return true;
	}
}
