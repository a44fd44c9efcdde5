// Stand-in for iTween (the Unity tween library), which no registry serves. Each frame it sets the object
// linearly between the value it had when the tween started and the end value; after "time" seconds on the
// game clock it sets the end value and calls "oncomplete" on "oncompletetarget" with "oncompleteparams";
// LoopType.loop starts it again from the start value.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { none, loop }

	Hashtable args;
	bool laXoay;
	float batDau;
	Vector3 tu, den;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Tao(target, args, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Tao(target, args, true); }

	static void Tao(GameObject target, Hashtable args, bool laXoay)
	{
		iTween t = target.AddComponent<iTween>();
		t.args = args;
		t.laXoay = laXoay;
		t.batDau = Time.time;
		t.tu = laXoay ? target.transform.localRotation.eulerAngles : target.transform.position;
		t.den = laXoay ? (Vector3)args["rotation"] : args.ContainsKey("position") ? (Vector3)args["position"] : t.tu;
		if (!laXoay) {
			if (args.ContainsKey("x")) t.den.x = Convert.ToSingle(args["x"]);
			if (args.ContainsKey("y")) t.den.y = Convert.ToSingle(args["y"]);
			if (args.ContainsKey("z")) t.den.z = Convert.ToSingle(args["z"]);
		}
	}

	void Update()
	{
		float phan = Math.Min((Time.time - batDau) / (args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f), 1f);
		Vector3 v = new Vector3(tu.x + (den.x - tu.x) * phan, tu.y + (den.y - tu.y) * phan, tu.z + (den.z - tu.z) * phan);
		if (laXoay) transform.localRotation = Quaternion.Euler(v); else transform.position = v;
		if (phan < 1f) return;
		if (args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.loop) batDau = Time.time; else Destroy(this);
		if (args.ContainsKey("oncomplete")) {
			GameObject dich = args["oncompletetarget"] as GameObject ?? gameObject;
			dich.SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
		}
	}
}
