// Stand-in for the Unity engine (UnityEngine), which no registry serves. It is not the engine: it does
// the part of it that the game's scripts call, for real, so that they run in a console program:
// objects and components, the lifecycle (Awake, Start, Update, LateUpdate, OnDestroy), Invoke,
// coroutines, a game clock and frame step (Engine), Instantiate, scenes and PlayerPrefs kept in a file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	public class Object
	{
		public string name;
		internal bool daHuy;

		public static void Destroy(Object obj)
		{
			if (obj == null || obj.daHuy) return;
			if (obj is GameObject go) {
				for (int i = go.transform.childCount - 1; i >= 0; i--) Destroy(go.transform.GetChild(i).gameObject);
				foreach (Component c in go.components.ToList()) Destroy(c);
				Engine.goc.Remove(go);
			} else if (obj is Component c && c.gameObject != null) {
				if (c is MonoBehaviour mb && mb.daAwake) Engine.Goi(mb, "OnDestroy");
				Engine.hen.RemoveAll(h => h.chu == c);
				c.gameObject.components.Remove(c);
			}
			obj.daHuy = true;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		/// <summary>Copies the whole hierarchy with its components and their serialized fields, as Unity
		/// does: a reference that points inside the original points at the copy's own counterpart.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject goc = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			bool dangTai = Engine.dangTai;
			Engine.dangTai = true;
			GameObject ban = SaoCay(goc, map);
			foreach (var cap in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
				ChepTruong(cap.Key, cap.Value, map);
			Engine.dangTai = dangTai;
			Engine.Awake(ban);
			return map[original];
		}

		static GameObject SaoCay(GameObject go, Dictionary<Object, Object> map)
		{
			var ban = new GameObject(go.name);
			ban.activeSelf_ = go.activeSelf;
			map[go] = ban;
			map[go.transform] = ban.transform;
			ban.transform.localPosition = go.transform.localPosition;
			ban.transform.localScale = go.transform.localScale;
			ban.transform.localRotation = go.transform.localRotation;
			foreach (Component c in go.components)
				if (!(c is Transform)) map[c] = ban.GanComponent((Component)Activator.CreateInstance(c.GetType(), true), false);
			foreach (Transform con in go.transform.children)
				SaoCay(con.gameObject, map).transform.parent = ban.transform;
			return ban;
		}

		/// <summary>The fields that Unity serializes: public or [SerializeField], and not delegates.</summary>
		static IEnumerable<FieldInfo> TruongLuu(Type kieu)
		{
			for (Type t = kieu; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType))
						yield return f;
		}

		static void ChepTruong(object nguon, object dich, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in TruongLuu(nguon.GetType()))
				f.SetValue(dich, SaoGiaTri(f.GetValue(nguon), map));
		}

		/// <summary>As a scene file loads: a serialized string, list or array that is null comes out empty.</summary>
		internal static void LamRong(Component c)
		{
			foreach (FieldInfo f in TruongLuu(c.GetType()))
				if (f.GetValue(c) == null) {
					if (f.FieldType == typeof(string)) f.SetValue(c, string.Empty);
					else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
				}
		}

		static object SaoGiaTri(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object ban) ? ban : o;
			if (v is Array a) {
				Array moi = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) moi.SetValue(SaoGiaTri(a.GetValue(i), map), i);
				return moi;
			}
			if (v is IList l && v.GetType().IsGenericType) {
				IList moi = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in l) moi.Add(SaoGiaTri(x, map));
				return moi;
			}
			if (v != null && !(v is string) && v.GetType().IsClass && v.GetType().IsDefined(typeof(SerializableAttribute), false)) {
				object moi = Activator.CreateInstance(v.GetType(), true);
				ChepTruong(v, moi, map);
				return moi;
			}
			return v;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf_ = true;
		Transform transform_;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform_ = (Transform)GanComponent(new Transform(), false);
			Engine.goc.Add(this);
		}

		public Transform transform { get { return transform_; } }
		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy { get { return activeSelf_ && (transform_.parent == null || transform_.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf_ = value;
			if (value) Engine.Awake(this);
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T GetComponentInParent<T>()
		{
			T c = GetComponent<T>();
			return c != null || transform_.parent == null ? c : transform_.parent.gameObject.GetComponentInParent<T>();
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) { return GanComponent((Component)Activator.CreateInstance(type, true), true); }

		internal Component GanComponent(Component c, bool awake)
		{
			c.gameObject_ = this;
			c.name = name;
			components.Add(c);
			if (awake) Engine.Awake(this);
			return c;
		}

		/// <summary>Calls the named method on every script of this object, as Unity's SendMessage.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
				Engine.Goi(mb, methodName, value);
		}
	}

	public class Component : Object
	{
		internal GameObject gameObject_;
		public GameObject gameObject { get { return gameObject_; } }
		public Transform transform { get { return gameObject_.transform; } }
		public T GetComponent<T>() { return gameObject_.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public class Coroutine { }
	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float giay;
		public WaitForSeconds(float seconds) { giay = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool daAwake, daStart;

		public void Invoke(string methodName, float time)
		{
			Engine.LenLich(this, methodName, time, () => Engine.Goi(this, methodName));
		}
		public void CancelInvoke() { Engine.hen.RemoveAll(h => h.chu == this && h.ten != null); }
		public void CancelInvoke(string methodName) { Engine.hen.RemoveAll(h => h.chu == this && h.ten == methodName); }

		/// <summary>Runs the routine to its first yield at once; WaitForSeconds resumes it on the game
		/// clock, anything else on the next frame. It stops with its object.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			TiepTuc(routine);
			return new Coroutine();
		}

		void TiepTuc(IEnumerator routine)
		{
			if (daHuy || !gameObject.activeInHierarchy) return;
			try {
				if (!routine.MoveNext()) return;
			} catch (Exception e) {
				// As in Unity: the error is logged and the routine ends.
				Debug.LogError(e.ToString());
				return;
			}
			float cho = routine.Current is WaitForSeconds w ? w.giay : 0;
			Engine.LenLich(this, null, cho, () => TiepTuc(routine));
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		Transform parent_;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parent_; }
			set {
				if (parent_ == value) return;
				if (parent_ != null) parent_.children.Remove(this); else Engine.goc.Remove(gameObject);
				parent_ = value;
				if (value != null) value.children.Add(this); else if (!gameObject.daHuy) Engine.goc.Add(gameObject);
				if (value != null && gameObject.activeInHierarchy) Engine.Awake(gameObject);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string phan in n.Split('/')) {
				t = t.children.FirstOrDefault(c => c.name == phan);
				if (t == null) return null;
			}
			return t;
		}
		public Vector3 position {
			get { return parent_ == null ? localPosition : parent_.position + localPosition; }
			set { localPosition = parent_ == null ? value : value - parent_.position; }
		}
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class Collider : Component
	{
		[SerializeField] bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}
	public class BoxCollider : Collider { }
	public class AudioClip : Object { }

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 1;
		public static Camera main { get { return Engine.TatCa<Camera>().FirstOrDefault(c => c.enabled); } }

		/// <summary>Orthographic: orthographicSize world units from the centre to the top of the view.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 vi = transform.position;
			float donVi = Screen.height * rect.height / (2 * orthographicSize);
			return new Vector3(Screen.width * (rect.x + rect.width / 2) + (p.x - vi.x) * donVi,
				Screen.height * (rect.y + rect.height / 2) + (p.y - vi.y) * donVi, p.z - vi.z);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object o) { return o is Rect r && r == this; }
		public override int GetHashCode() { return (x, y, width, height).GetHashCode(); }
		public override string ToString() { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
	}

	public static class Random
	{
		static readonly System.Random may = new System.Random();
		/// <summary>The int form excludes max, the float form includes it.</summary>
		public static int Range(int min, int max) { return max <= min ? min : may.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)may.NextDouble() * (max - min); }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log(object message) { Application.GhiLog(message + "", LogType.Log); }
		public static void LogError(object message) { Application.GhiLog(message + "", LogType.Error); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
	}

	public enum SystemLanguage { Chinese, English, French, German, Japanese, Korean, Russian, Spanish, Thai, Vietnamese, Unknown }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		/// <summary>Set by Quit; the start ends when it sees it.</summary>
		public static bool daThoat;

		internal static void GhiLog(string s, LogType type) { if (logMessageReceived != null) logMessageReceived(s, string.Empty, type); }
		public static void Quit() { daThoat = true; }

		/// <summary>The machine's UI culture, as a device's language.</summary>
		public static SystemLanguage systemLanguage {
			get {
				switch (System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) {
				case "vi": return SystemLanguage.Vietnamese;
				case "en": return SystemLanguage.English;
				case "fr": return SystemLanguage.French;
				case "de": return SystemLanguage.German;
				case "es": return SystemLanguage.Spanish;
				case "ja": return SystemLanguage.Japanese;
				case "ko": return SystemLanguage.Korean;
				case "ru": return SystemLanguage.Russian;
				case "th": return SystemLanguage.Thai;
				case "zh": return SystemLanguage.Chinese;
				}
				return SystemLanguage.Unknown;
			}
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static HashSet<KeyCode> dangNhan = new HashSet<KeyCode>(), choNhan = new HashSet<KeyCode>();
		/// <summary>The key counts as pressed during the next frame only.</summary>
		public static void NhanPhim(KeyCode key) { choNhan.Add(key); }
		public static bool GetKeyDown(KeyCode key) { return dangNhan.Contains(key); }
	}

	public static class Time
	{
		public static float time { get { return Engine.gio; } }
	}

	/// <summary>
	/// Kept in a text file (one "key, type, value" a line) so that money, stake and settings survive a
	/// restart; FilePath points it elsewhere.
	/// </summary>
	public static class PlayerPrefs
	{
		static string duongDan = "PlayerPrefs.txt";
		static Dictionary<string, object> giaTri;

		public static string FilePath { get { return duongDan; } set { duongDan = value; giaTri = null; } }

		static Dictionary<string, object> Doc()
		{
			if (giaTri != null) return giaTri;
			giaTri = new Dictionary<string, object>();
			if (File.Exists(duongDan))
				foreach (string dong in File.ReadAllLines(duongDan)) {
					string[] p = dong.Split('\t');
					if (p.Length == 3) giaTri[p[0]] = p[1] == "i" ? int.Parse(p[2]) : (object)Uri.UnescapeDataString(p[2]);
				}
			return giaTri;
		}

		static void Ghi(string key, object value)
		{
			if (value == null) Doc().Remove(key); else Doc()[key] = value;
			File.WriteAllLines(duongDan, giaTri.Select(p => p.Key + "\t" + (p.Value is int ? "i\t" + p.Value : "s\t" + Uri.EscapeDataString((string)p.Value))));
		}

		public static int GetInt(string key, int defaultValue = 0) { return Doc().TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { Ghi(key, value); }
		public static string GetString(string key, string defaultValue = "") { return Doc().TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { Ghi(key, value); }
		public static void DeleteAll() { Doc().Clear(); Ghi("", null); }
	}

	/// <summary>
	/// The engine's loop, which Unity hides: the game clock, the scene's root objects, the timers of
	/// Invoke and coroutines, and Step, which runs one frame. The start steps it in real time; tests step
	/// it without waiting.
	/// </summary>
	public static class Engine
	{
		internal class Hen { public MonoBehaviour chu; public string ten; public float luc; public long thuTu; public Action viec; }

		internal static List<GameObject> goc = new List<GameObject>();
		internal static List<Hen> hen = new List<Hen>();
		internal static float gio;
		static long demHen;
		internal static bool dangTai, trongKhung;

		internal static void LenLich(MonoBehaviour chu, string ten, float giay, Action viec)
		{
			hen.Add(new Hen { chu = chu, ten = ten, luc = gio + giay, thuTu = demHen++, viec = viec });
		}

		/// <summary>Objects of the scene, depth first, inactive ones included.</summary>
		public static IEnumerable<GameObject> TatCaDoiTuong()
		{
			var ds = new List<GameObject>();
			foreach (GameObject g in goc.ToList()) Duyet(g, ds);
			return ds;
		}
		static void Duyet(GameObject g, List<GameObject> ds)
		{
			ds.Add(g);
			foreach (Transform c in g.transform.children.ToList()) Duyet(c.gameObject, ds);
		}
		public static IEnumerable<T> TatCa<T>()
		{
			return TatCaDoiTuong().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());
		}

		/// <summary>Awake for every script under go that is now active in the hierarchy and has not had it.
		/// While a scene is being built, Awake waits until the build is done.</summary>
		internal static void Awake(GameObject go)
		{
			if (dangTai || !go.activeInHierarchy) return;
			var ds = new List<GameObject>();
			Duyet(go, ds);
			foreach (GameObject g in ds)
				if (g.activeInHierarchy)
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
						if (!mb.daAwake && !mb.daHuy) { mb.daAwake = true; Goi(mb, "Awake"); }
		}

		/// <summary>Calls a script's method by name, private ones and those of its base classes included.</summary>
		internal static void Goi(object dich, string ten, params object[] thamSo)
		{
			var khoa = (dich.GetType(), ten, thamSo.Length);
			if (!hamDaTim.TryGetValue(khoa, out MethodInfo m)) {
				for (Type t = dich.GetType(); t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == ten && x.GetParameters().Length <= thamSo.Length);
				hamDaTim[khoa] = m;
			}
			if (m == null) return;
			try {
				m.Invoke(dich, thamSo.Take(m.GetParameters().Length).ToArray());
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException.ToString());
			}
		}
		static Dictionary<(Type, string, int), MethodInfo> hamDaTim = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>One frame: the clock moves on, due Invokes and coroutines run, then Start (once), Update
		/// and LateUpdate of every enabled script on an active object.</summary>
		public static void Step(float giay)
		{
			trongKhung = true;
			gio += giay;
			Input.dangNhan = Input.choNhan;
			Input.choNhan = new HashSet<KeyCode>();
			long moc = demHen;
			while (true) {
				Hen h = hen.Where(x => x.luc <= gio && x.thuTu < moc).OrderBy(x => x.luc).ThenBy(x => x.thuTu).FirstOrDefault();
				if (h == null) break;
				hen.Remove(h);
				if (h.chu == null || !h.chu.daHuy) h.viec();
			}
			List<MonoBehaviour> ds = TatCa<MonoBehaviour>().ToList();
			foreach (MonoBehaviour mb in ds)
				if (!mb.daStart && mb.enabled && !mb.daHuy && mb.gameObject.activeInHierarchy) { mb.daStart = true; Goi(mb, "Start"); }
			foreach (string buoc in new[] { "Update", "LateUpdate" })
				foreach (MonoBehaviour mb in ds)
					if (mb.daStart && mb.enabled && !mb.daHuy && mb.gameObject.activeInHierarchy) Goi(mb, buoc);
			trongKhung = false;
			SceneManagement.SceneManager.TaiCanhCho();
		}

		/// <summary>Steps frames of the given length until the clock has moved on by giay.</summary>
		public static void Run(float giay, float khung = 0.05f)
		{
			for (float het = gio + giay; gio < het - 1e-4f;) Step(khung);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		/// <summary>Until a platform is activated, nobody is signed in and nothing is reported.</summary>
		class KhongDangNhap : ILocalUser
		{
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback(false); }
		}

		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active != null ? Active.localUser : new KhongDangNhap(); } }
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Active != null) Active.ReportScore(score, board, callback); else callback(false);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static Dictionary<string, Action> canh = new Dictionary<string, Action>();
		static string canhCho;

		/// <summary>What builds a scene's objects, as Unity would load them from the scene file.</summary>
		public static void DangKy(string sceneName, Action dung) { canh[sceneName] = dung; }

		/// <summary>Destroys the current scene and builds the named one; called inside a frame, this
		/// happens when the frame ends.</summary>
		public static void LoadScene(string sceneName)
		{
			canhCho = sceneName;
			if (!Engine.trongKhung) TaiCanhCho();
		}

		internal static void TaiCanhCho()
		{
			if (canhCho == null) return;
			string ten = canhCho;
			canhCho = null;
			foreach (GameObject g in Engine.goc.ToList()) Object.Destroy(g);
			Engine.dangTai = true;
			try {
				canh[ten]();
			} finally {
				Engine.dangTai = false;
			}
			foreach (GameObject g in Engine.TatCaDoiTuong())
				foreach (Component c in g.components) Object.LamRong(c);
			foreach (GameObject g in Engine.goc.ToList()) Engine.Awake(g);
		}
	}
}
