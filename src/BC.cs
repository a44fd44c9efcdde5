/*
 * Models one card as a rank So (AT=1 up to K=13) and a suit Chat (BICH=0 up to CO=3), plus flags
 * that the meld-search code reads and writes. Text helpers turn the codes into labels. GiongNhau
 * compares cards by value, so separate objects for the same card still match.
 */
using UnityEngine;


public class BC : MonoBehaviour {

	public const string SO = "c-so";
	public const string CHAT = "c-chat";

	public const int K = 13;
	public const int Q = 12;
	public const int J = 11;
	public const int MUOI = 10;
	public const int CHIN = 9;
	public const int TAM = 8;
	public const int BAY = 7;
	public const int SAU = 6;
	public const int NAN = 5;
	public const int BON = 4;
	public const int BA = 3;
	public const int HAI = 2;
	public const int AT = 1;
	public const int BICH = 0;
	public const int TEP = 1;
	public const int RO = 2;
	public const int CO = 3;
	public const int SO_CON = 6;

	public string nameCard;
	int so;
	int chat;
	public bool isNoc;
	public bool isChuyen;
	/// <summary>
	/// A card with this set makes CacPhom.themPhom file its group under phomAn, and
	/// KiemTraPhom.coPhom will not count it.
	/// </summary>
	public bool isCayAn;

	public BC(){
		
	}
	public BC(int so, int chat, bool cayAn = false){
		init(so, chat, cayAn);
	}
	public virtual void init(int so, int chat, bool cayAn){
		this.chat = chat;
		this.so = so;
		isCayAn = cayAn;
	}

	public BC Clone(){
		return new BC(so, chat){
			isNoc = isNoc,
			isChuyen = isChuyen,
			isCayAn = isCayAn
		};
	}

	public string ChatToString(){
		switch(Chat){
		case BICH:
			return "Bich";
		case TEP:
			return "Tep";
		case RO:
			return "Ro";
		case CO:
			return "Co";
		default:
			return string.Empty;
		}
	}

	public string SoToString(){
		switch(So){
		case K:
			return "K";
		case Q:
			return "Q";
		case J:
			return "J";
		case MUOI:
			return "10";
		case CHIN:
			return "9";
		case TAM:
			return "8";
		case BAY:
			return "7";
		case SAU:
			return "6";
		case NAN:
			return "5";
		case BON:
			return "4";
		case BA:
			return "3";
		case HAI:
			return "2";
		case AT:
			return "A";
		default:
			return string.Empty;
		}
	}

	// get set
	public int Chat{
		get{return chat;}
		set{chat = value;}
	}

	public int So{
		get{return so;}
		set{so = value;}
	}

	/// <summary>
	/// Only rank and suit are compared and the flags are ignored, so a Clone matches its source.
	/// </summary>
	public bool GiongNhau(BC bai){
		if(So == bai.so && Chat == bai.chat){
			return true;
		}
		return false;
	}

	/// <summary>
	/// For So 12 and Chat 3 this gives "Q-Co". A code outside the switches leaves its half empty,
	/// e.g. "-Co".
	/// </summary>
	public string toStringNumber(){
		string s = SoToString() + "-" + ChatToString();
		return s;
	}
}
