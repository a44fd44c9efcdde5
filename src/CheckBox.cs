/*
 * Shows a two-state toggle backed by PlayerPrefs. addInfo loads the stored value for a key and
 * shows goCo or goKhong to match. OncClick flips the visible object, writes 0 or 1 under the same
 * key and passes that value to any callBack subscriber.
 */
using UnityEngine;

public class CheckBox : MonoBehaviour {


    public GameObject goCo;
    public GameObject goKhong;
    public UILabel labNoiDung;

    public delegate void MyEventCheckBoxClick(int value);
    public event MyEventCheckBoxClick callBack;
    public string sKey;

	// Use this for initialization
	void Start () {
	
	}
    public void updateText(string noidung)
    {
        labNoiDung.text = noidung;
    }
    public void addInfo(string key, string noidung,int macDinh)
    {
        sKey = key;
        labNoiDung.text = noidung;
        // Only a stored 1 shows goCo; any other value, including a missing key whose macDinh is
        // not 1, shows goKhong.
        if (PlayerPrefs.GetInt(key, macDinh) == 1)
        {
            goKhong.SetActive(false);
            goCo.SetActive(true);
        }
        else
        {
            goKhong.SetActive(true);
            goCo.SetActive(false);
        }
    }
    public void OncClick()
    {
        // The current state is read from goCo.activeSelf rather than PlayerPrefs, and the write
        // goes to sKey, so addInfo must run first.
        if (goCo.activeSelf)
        {
            goKhong.SetActive(true);
            goCo.SetActive(false);
            PlayerPrefs.SetInt(sKey, 0);
            if (callBack != null)
            {
                callBack(0);
            }
        }
        else
        {
            goKhong.SetActive(false);
            goCo.SetActive(true);
            PlayerPrefs.SetInt(sKey, 1);
            if (callBack != null)
            {
                callBack(1);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
