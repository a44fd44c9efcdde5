// Stand-in for NGUI (the Unity UI kit), which no registry serves: the widgets, buttons, grid, helpers and
// localization that the game's scripts and its start call, written from their calls. Nothing is drawn:
// the start prints the widgets as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
}

/// <summary>A method of a script, with its arguments, that a button calls.</summary>
[Serializable]
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;
	public object[] parameters = new object[0];

	public EventDelegate() { }
	public EventDelegate(MonoBehaviour target, string methodName, params object[] parameters)
	{
		this.target = target;
		this.methodName = methodName;
		this.parameters = parameters;
	}

	public void Execute() { Engine.Goi(target, methodName, parameters); }
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	/// <summary>A click reaches the button only while it, its collider and its object are on.</summary>
	public bool isEnabled {
		get {
			BoxCollider c = GetComponent<BoxCollider>();
			return enabled && gameObject.activeInHierarchy && (c == null || c.enabled);
		}
	}

	void OnClick()
	{
		if (isEnabled)
			foreach (EventDelegate d in onClick.ToList()) d.Execute();
	}
}

/// <summary>Turns its target on or off when its object is clicked.</summary>
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick() { if (target != null) target.SetActive(state); }
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;

	public void AddChild(Transform trans)
	{
		trans.parent = transform;
		Reposition();
	}

	public Transform GetChild(int index) { return transform.GetChild(index); }

	public void Reposition()
	{
		for (int i = 0; i < transform.childCount; i++)
			transform.GetChild(i).localPosition = new Vector3(i * cellWidth, 0, 0);
	}
}

public static class NGUITools
{
	public static float soundVolume = 1f;

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = UnityEngine.Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go;
	}

	/// <summary>Detaches the object from its parent at once, then destroys it.</summary>
	public static void Destroy(UnityEngine.Object obj)
	{
		if (obj is GameObject go) go.transform.parent = null;
		UnityEngine.Object.Destroy(obj);
	}

	public static void PlaySound(AudioClip clip)
	{
		if (clip != null && soundVolume > 0.01f) Debug.Log("PlaySound " + clip.name);
	}
}

/// <summary>Reads the game's table Resources/Localization.txt in NGUI's CSV form: a header
/// "KEY,English,Vietnamese" and then one key a line. An unknown key gives the key.</summary>
public static class Localization
{
	static string[] ngonNgu;
	static Dictionary<string, string[]> bang;
	static string hienTai;

	public static string language {
		get { Doc(); return hienTai; }
		set { Doc(); if (Array.IndexOf(ngonNgu, value) > 0) hienTai = value; }
	}

	public static string Get(string key)
	{
		Doc();
		return bang.TryGetValue(key, out string[] dong) ? dong[Array.IndexOf(ngonNgu, hienTai)] : key;
	}

	static void Doc()
	{
		if (bang != null) return;
		string[] dong = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.txt"));
		ngonNgu = TachCot(dong[0]);
		hienTai = ngonNgu[1];
		bang = new Dictionary<string, string[]>();
		foreach (string d in dong.Skip(1).Where(d => d.Trim().Length > 0)) {
			string[] cot = TachCot(d);
			bang[cot[0]] = cot;
		}
	}

	/// <summary>Splits a CSV line; a quoted field may hold commas and doubled quotes.</summary>
	static string[] TachCot(string dong)
	{
		var cot = new List<string>();
		var o = new System.Text.StringBuilder();
		bool trongNgoac = false;
		for (int i = 0; i < dong.Length; i++) {
			char c = dong[i];
			if (trongNgoac && c == '"' && i + 1 < dong.Length && dong[i + 1] == '"') { o.Append('"'); i++; }
			else if (c == '"') trongNgoac = !trongNgoac;
			else if (c == ',' && !trongNgoac) { cot.Add(o.ToString()); o.Clear(); }
			else o.Append(c);
		}
		cot.Add(o.ToString());
		return cot.ToArray();
	}
}
