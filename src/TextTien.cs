using UnityEngine;

/// <summary>
/// Writes an amount as a signed money label. The sign comes from isAm, not from tien, whose
/// absolute value is used. Amounts of 10000 or more get group separators, for example 12500 becomes
/// "12,500".
/// </summary>
public class TextTien : MonoBehaviour {
	public UILabel text;
	public bool isAm;
	public void addText(int tien){
		if (tien < 0) {
			tien = tien * -1;
		}
		string convert=string.Empty;
		if (tien>=10000) {
			convert =string.Format ("{0:0,000}", tien);
		} else {
			convert = tien.ToString ();
		}
		if (isAm) {
			convert = "- " + convert + "$";
		} else {
			convert = "+ " + convert + "$";
		}
		text.text = convert;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
