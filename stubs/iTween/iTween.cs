// Stand-in for iTween (the Unity tween library), which no registry serves. It does not animate: after
// "time" seconds on the game clock it sets the end value and calls "oncomplete" on "oncompletetarget"
// with "oncompleteparams"; LoopType.loop starts it again.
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
	}

	void Update()
	{
		if (Time.time - batDau < (args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f)) return;
		if (laXoay) {
			transform.localRotation = Quaternion.Euler((Vector3)args["rotation"]);
		} else {
			Vector3 p = args.ContainsKey("position") ? (Vector3)args["position"] : transform.position;
			if (args.ContainsKey("x")) p.x = Convert.ToSingle(args["x"]);
			if (args.ContainsKey("y")) p.y = Convert.ToSingle(args["y"]);
			if (args.ContainsKey("z")) p.z = Convert.ToSingle(args["z"]);
			transform.position = p;
		}
		if (args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.loop) batDau = Time.time; else Destroy(this);
		if (args.ContainsKey("oncomplete")) {
			GameObject dich = args["oncompletetarget"] as GameObject ?? gameObject;
			dich.SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
		}
	}
}
