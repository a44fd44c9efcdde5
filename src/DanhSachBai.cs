/*
 * Keeps a hand of card views under a UIGrid and stores each card twice: as a Bai in listBai and as
 * the same object in listBc. Rebuilds go through themDsBai, which clears the lists and grid
 * children, adds cards with themBai, then sets their depths with capNhatDepth. Chon, huyChon and
 * HuyChonTat track selection, either one card at a time or, after kichHoatChonNhieu(true), many
 * cards collected in listChon.
 */
using UnityEngine;
using System.Collections.Generic;

public class DanhSachBai : MonoBehaviour {
	public List<Bai> listBai = new List<Bai>(); public List<Bai> ListBai { get { return listBai; } }
	[SerializeField]
	GameObject prefCard;
	[SerializeField]
	protected int DEPTH ;
	protected Bai baiDuocChon; 
	public List<BC>listBc;
	public List<BC> listChon;
	
	public UIGrid grid;
	
	
	bool chonNhieu ;
	[SerializeField] public float SCALE = 1f;
	
	public void xoaHetBai() {
		listBai.Clear();
		if(grid != null)
		{
			// The loop ends only if each destroy removes child 0 from the grid at once; otherwise
			// childCount would never drop.
			while (grid.transform.childCount > 0) {
				NGUITools.Destroy (grid.transform.GetChild(0).gameObject);
			}
		}

	}
	public void moList()
	{
		for(int i=0;i<listBai.Count;i++)
		{
			listBai[i].DanhDau = true ;
		}
	}
	public string ShowList() 
	{
		string value = string.Empty;
		for(int i=0;i<listBai.Count;i++)
		{
			// Each card adds "So-Chat,", so the result ends with a trailing comma.
			value += listBai[i].So + "-" + listBai[i].Chat + "," ;
		}
		return value ;
	}
	
	public void themBaiSx(BC bai) {
		List<BC> value = new List<BC> ();
		for (int i=0; i<listBc.Count; i++) {
			value.Add (listBc [i]);
		}
		
		value.Add (bai);
		
		themDsBai (value);
	}
	
	
	public void themDsBai(List<BC> _listBai,bool enabledButton = false) {
		// Both lists are replaced below, so the caller's list is only read as the source of cards
		// to build.
		listBc = _listBai;
		xoaHetBai ();
		listBai = new List<Bai>();
		listBc = new List<BC>();
		for (int i = 0; i < _listBai.Count; i++) {
			// Each card is a new prefab child of this object, which Awake also uses as the grid.
			GameObject go = NGUITools.AddChild (gameObject, prefCard);
			go.GetComponent<Bai> ().init (_listBai [i],this);
			go.GetComponent<Bai> ().enabledButton(enabledButton);
			themBai (go.GetComponent<Bai>());
		}
		capNhatDepth ();
	}
	
	
	public void themDsBai(List<Bai> _listBai) {
		listBai = new List<Bai>();
		listBc = new List<BC>();
		for (int i = 0; i < _listBai.Count; i++) {
			themBai(_listBai[i] );
		}
		capNhatDepth ();
	}
	
	
	public void sapXepLaiBai() {
		SapXep.SapXepTuNhoDenTo (ref listBc);
		List<BC> value = new List<BC> ();
		for (int i=0; i<listBc.Count; i++) {
			value.Add (listBc [i]);
		}		
		themDsBai (value);
	}
	
	public void themBai(Bai _bai, bool isUpdateDepth = false) {
		_bai.transform.localScale = new Vector2 (SCALE, SCALE);
		listBai.Add (_bai);
		listBc.Add (_bai);
		// Only cards flagged isCayAn start out marked.
		_bai.DanhDau = _bai.isCayAn ;
		grid.AddChild(_bai.transform);
		if (isUpdateDepth) {			
			capNhatDepth();
		}
	}
	
	public void kichHoatChonNhieu(bool isChonNhieu) {
		HuyChonTat ();
		chonNhieu = isChonNhieu;
		listChon = new List<BC> ();
		baiDuocChon = null;
		if (isChonNhieu) {
		}
	}
	
	// Chon cac phom dc danh
	public void ChonCacPhom(List<BC> _listChon) {
		// The break marks at most one hand card per entry, so a repeated entry marks the same
		// first match again. listChon now refers to the caller's list.
		listChon = _listChon;
		for(int j = 0 ; j < listChon.Count ; j++)
		{
			for(int i = 0 ; i < listBai.Count ; i++)
			{
				if(listBai[i].GiongNhau(listChon[j]))
				{
					listBai[i].Chon = true ;
					break ;
				}
			}
		}
	}
	
	public void Chon(Bai baiChon) {
		baiDuocChon = baiChon;
		if (!chonNhieu) {
			HuyChonTat(baiChon);
		} else {
			// Multi mode appends to listChon, which kichHoatChonNhieu or ChonCacPhom must have set
			// first.
			listChon.Add(baiChon);
		}
	}
	
	
	public void huyChon(Bai baiChon) {
		baiDuocChon = null;
		if (chonNhieu) {
			HamVeMang.xoaBC(ref listChon, baiChon);
		}
	}
	
	public void HuyChonTat() {
		for (int i = 0; i < listBai.Count; i++) {
			listBai[i].Chon = false;
		}
	}
	
	public void HuyChonTat(Bai baiChon) {
		for (int i = 0; i < listBai.Count; i++) {
			if (listBai[i] != baiChon) {
				listBai[i].Chon = false;
			}
		}
	}
	
	public void reposition()
	{
		grid.Reposition();
		capNhatDepth ();
	}
	public Bai BaiDuocChon { get{return baiDuocChon;}set{baiDuocChon=value;} }
	
	public void capNhatBaiDuocChonBai(Bai _bai)
	{
		baiDuocChon=_bai;
	}
	
	public void loaiBai(Bai _bai)
	{
		// Leaves listBai and listBc; the grid child keeps it.
		listBai.Remove(_bai);
		listBc.Remove(_bai);
		grid.Reposition();
	}
	
	public void xoaBai(BC _card, bool update=false) {
		for (int i=0; i<listBai.Count; i++) {
			if (listBai[i].GiongNhau (_card)) {
				// The match leaves both lists but is not destroyed; with update set, the remaining
				// cards are added to the grid again.
				listBc.Remove (listBai[i]);
				ListBai.Remove (listBai[i]);
				break;
			}
		}
		if (update) {
			
			for (int i = 0; i < listBai.Count; i++) {			
				grid.AddChild(listBai[i].transform);
			}
		}
	}

	public void capNhatDepth(int iLech =0){
		for(int i =0 ;i < listBai.Count ;i ++){
			// Cards get depths six apart, starting from DEPTH plus iLech: with DEPTH 10 and iLech
			// 0 the third card (i = 2) gets 22.
			listBai [i].Depth = DEPTH+i*6 + iLech;
		}
	}

	void Awake(){
		grid = GetComponent<UIGrid> ();
	}
	
	void Update () {

	}
}
