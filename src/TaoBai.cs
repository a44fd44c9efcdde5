/*
 * Draws a card face from child sprites. It picks sprite names from the suit and rank codes and
 * layers the sprites above a base depth.
 */
using UnityEngine;

public class TaoBai : MonoBehaviour {
	[SerializeField]
	UISprite ChatBe;
	[SerializeField]
	UISprite ChatBeNgang;
	[SerializeField]
	UISprite ChatTo;
	[SerializeField]
	UISprite DauNguoi;
	[SerializeField]
	UISprite So;
	[SerializeField]
	UISprite DanhDau;

	/// <summary>
	/// ChatTo and DauNguoi can be unassigned, so they are checked before tinting.
	/// </summary>
	public void colorTint(Color color){
		ChatBe.color = color;
		ChatBeNgang.color = color;
		So.color = color;
		if(ChatTo != null)
			ChatTo.color = color;
		if(DauNguoi != null){
			DauNguoi.color = color;
		}
	}
	public void setDanhDau(bool isDanhDau){
		DanhDau.gameObject.SetActive(isDanhDau);
	}
	/// <summary>
	/// Layers from back to front: small suit marks at +1, rank at +2, large suit or face picture at
	/// +3, the mark sprite at +4.
	/// </summary>
	public void updateDepth(int depth){
		ChatBe.GetComponent<UISprite>().depth = depth + 1;
		ChatBeNgang.GetComponent<UISprite>().depth = depth + 1;
		So.GetComponent<UISprite>().depth = depth + 2;
		if(ChatTo != null){
			ChatTo.GetComponent<UISprite>().depth = depth + 3;
		}
		if(DauNguoi != null){
			DauNguoi.GetComponent<UISprite>().depth = depth + 3;
		}
		DanhDau.GetComponent<UISprite>().depth = depth + 4;
	}
	public void makeCard(int so, int chat){
		string prefix = "card-";
		// BICH and TEP keep suffix "d", while RO and CO switch it to "o". For makeCard(12, BC.RO)
		// the small marks get "card-ro-b", the rank gets "Qo" and the face picture gets
		// "card_Q_o".
		string suffix = "d";
		switch(chat){
		case BC.BICH:
			prefix += "bich";
			break;
		case BC.TEP:
			prefix += "tep";
			break;
		case BC.RO:
			prefix += "ro";
			suffix = "o";
			break;
		case BC.CO:
			prefix += "co";
			suffix = "o";
			break;
		}

		ChatBe.spriteName = prefix + "-b";
		ChatBeNgang.spriteName = prefix + "-b";
		string s = string.Empty;
		switch(so){
		case BC.HAI:
			s = "2";
			break;
		case BC.AT:
			s = "A";
			break;
		case BC.K:
			s = "K";
			break;
		case BC.Q:
			s = "Q";
			break;
		case BC.J:
			s = "J";
			break;
		case BC.MUOI:
			s = "10";
			break;
		case BC.CHIN:
			s = "9";
			break;
		case BC.TAM:
			s = "8";
			break;
		case BC.BAY:
			s = "7";
			break;
		case BC.SAU:
			s = "6";
			break;
		case BC.NAN:
			s = "5";
			break;
		case BC.BON:
			s = "4";
			break;
		case BC.BA:
				s = "3";
			break;
		}
		So.spriteName= s + suffix;

		// Ranks below J show the large suit sprite named by the prefix. J, Q and K hide it and
		// show the face sprite instead.
		if(so < BC.J || so == BC.HAI || so == BC.AT){
			DauNguoi.gameObject.SetActive(false);
			ChatTo.spriteName = prefix;
			ChatTo.gameObject.SetActive(true);
		}else{
			ChatTo.gameObject.SetActive(false);
			DauNguoi.spriteName = "card_" + s + "_" + suffix;
			DauNguoi.gameObject.SetActive(true);
		}
	}
}
