/*
 * Drives one on-screen card: it keeps the value inherited from BC and has its TaoBai component
 * draw the face. It raises the face when the card is selected and reports the selection to its
 * DanhSachBai. Awake must run before any init, because init calls the TaoBai that Awake looks up.
 */
using UnityEngine;

public class Bai : BC {
	[SerializeField]
	UISprite matNgua;

	public Bai(){
		
	}
	void Awake(){
		if(matNgua == null)
			matNgua = transform.Find("Ngua").GetComponent<UISprite>();
		laBai = matNgua.GetComponent<TaoBai>();
	}
	float currentYpos = 0f;
	bool chon = false;
	protected bool danhDau;
	DanhSachBai dsBai;
	int depth;
	TaoBai laBai;

	public void updateDs(DanhSachBai _ds){
		dsBai = _ds;
	}
	/// <summary>
	/// The owning list is stored first so later clicks can report to it; then the value is set and
	/// the face is redrawn.
	/// </summary>
	public void init(int so, int chat, bool cayAn, DanhSachBai _ds){
		dsBai = _ds;
		base.init(so, chat, cayAn);
		laBai.makeCard(so, chat);
		reset();
	}
	public override void init(int so, int chat, bool cayAn){
		base.init(so, chat, cayAn);
		laBai.makeCard(so, chat);
		reset();
	}
	public void setNenY(float _y){
		matNgua.transform.localPosition = new Vector3(matNgua.transform.localPosition.x, _y, matNgua.transform.localPosition.z);
	}

	public void init(BC bc){
		init(bc.So, bc.Chat, bc.isCayAn);
	}
	public void init(BC bc, DanhSachBai _ds){
		init(bc.So, bc.Chat, bc.isCayAn, _ds);
	}
	/// <summary>
	/// Flips the selection and tells dsBai, which must already have been set through updateDs or an
	/// init overload that takes a list.
	/// </summary>
	public void onClick(){
		Chon = !Chon;
		if(Chon)
			dsBai.Chon(this);
		else
			dsBai.huyChon(this);
	}

	//get set
	public bool DanhDau{
		get{return danhDau;}
		set { laBai.setDanhDau(value); danhDau = value; }
	}
	/// <summary>
	/// Selecting lifts the face sprite to local y 20, and deselecting puts it back at 0.
	/// </summary>
	public bool Chon{get { return chon; } set{ if(value) setNenY(20); else setNenY(0); chon = value;}}
	public void colorTint(Color color){
		matNgua.GetComponent<TaoBai>().colorTint(color);
		matNgua.color = color;
	}

	public void reset(){
	}

	/// <summary>
	/// Sets the base depth on the face sprite and passes it to TaoBai, which stacks its own layers
	/// above it.
	/// </summary>
	public int Depth{get{return depth;} set{matNgua.depth = value; matNgua.GetComponent<TaoBai>().updateDepth(value); depth = value;}}

	public void capNhatBai(BC _card, DanhSachBai _danhSach){
		init(_card, _danhSach);
	}

	public void setZ(float ab){
		matNgua.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, ab));
	}

	public void showCard(bool show){
		matNgua.gameObject.SetActive(show);
		transform.localScale = Vector3.one;
	}

	public void enabledButton(bool enabled){
		matNgua.GetComponent<UIButton>().enabled = enabled;
		matNgua.GetComponent<BoxCollider>().enabled = enabled;
	}
}
