// Stand-in for the Unity engine: the player loop (Awake, Start, Update, Invoke, coroutines) that the host and tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation { public MonoBehaviour target; public string method; public double at; public float rate; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public object wait; public double until; public int frame; public Coroutine handle; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static readonly List<string> orders = new List<string>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Orders the billing stand-in received, one line each.</summary>
		public static IReadOnlyList<string> Orders { get { return orders; } }
		/// <summary>Errors logged and exceptions caught in the scripts' callbacks, as Unity logs them.</summary>
		public static List<string> Errors { get; } = new List<string>();
		/// <summary>The names of the live objects kept across scenes with DontDestroyOnLoad.</summary>
		public static IEnumerable<string> Kept { get { return Scene().Where(o => o.kept).Select(o => o.name); } }

		internal static List<GameObject> Scene() { return objects.Where(o => !o.destroyed && !o.asset).ToList(); }

		/// <summary>One frame of dt real seconds: Start for new scripts, Update, due Invokes, coroutines, end of frame.</summary>
		public static void Frame(float dt = 1f / 60f)
		{
			if (WWW.inFlight > 0) Thread.Sleep((int)(dt * 1000));
			Time.deltaTime = dt * Time.timeScale;
			Time.now += Time.deltaTime;
			Time.frameCount++;
			StartPending();
			foreach (MonoBehaviour m in Behaviours())
				if (m.started && m.enabled && m.gameObject.activeInHierarchy) Send(m, "Update");
			foreach (AsyncOperation op in loads.ToList())
				if (op.allowSceneActivation) { op.Finish(); loads.Remove(op); }
			RunInvokes();
			Resume(false);
			Resume(true);
		}

		/// <summary>Runs frames for the given game seconds at 60 frames a second (with timeScale 0 the game time stands).</summary>
		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Ceiling(seconds * 60f - 1e-3f); i > 0; i--) Frame();
		}

		/// <summary>Calls Start on every awake, enabled script that has not started yet, in creation order.</summary>
		public static void StartPending()
		{
			foreach (MonoBehaviour m in Behaviours())
				if (m.awoken && !m.started && m.enabled && m.gameObject.activeInHierarchy)
				{
					m.started = true;
					Send(m, "Start");
				}
		}

		/// <summary>A new scene: every object not kept with DontDestroyOnLoad is destroyed.</summary>
		public static void NewScene()
		{
			foreach (GameObject go in Scene())
				if (!go.transform.parent && !go.kept) Destroy(go);
		}

		/// <summary>Everything back to a fresh start: no objects, time 0, no orders, errors or registered assets.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear(); invokes.Clear(); routines.Clear(); loads.Clear(); orders.Clear(); Errors.Clear();
			Resources.assets.Clear();
			Time.now = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			Application.Reset();
			Screen.SetResolution(1280, 720, true);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in Scene())
				foreach (Component c in go.components)
					if (c is MonoBehaviour m && !m.destroyed) all.Add(m);
			return all;
		}

		internal static void Awaken(Component c)
		{
			if (!(c is MonoBehaviour m) || m.awoken || !c.gameObject.activeInHierarchy) return;
			m.awoken = true;
			Send(m, "Awake");
			if (m.enabled && !m.destroyed) Send(m, "OnEnable");
		}

		internal static void Wake(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			// Scripts start in the order their objects became active.
			if (objects.Remove(go)) objects.Add(go);
			foreach (Component c in go.components.ToList())
			{
				if (c is MonoBehaviour m && m.awoken && m.enabled) Send(m, "OnEnable");
				else Awaken(c);
			}
			foreach (Transform child in go.transform.children.ToList()) Wake(child.gameObject);
		}

		internal static void Sleep(GameObject go)
		{
			foreach (Component c in go.components)
				if (c is MonoBehaviour m && m.awoken && m.enabled) Send(m, "OnDisable");
			routines.RemoveAll(r => r.owner.gameObject == go);
			foreach (Transform child in go.transform.children) Sleep(child.gameObject);
		}

		internal static void Destroy(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
				foreach (Component c in go.components.ToList()) Destroy(c);
				go.destroyed = true;
				objects.Remove(go);
				if (go.transform.parent) go.transform.parent.children.Remove(go.transform);
				return;
			}
			if (obj is Component comp)
			{
				if (comp is MonoBehaviour m && m.awoken)
				{
					if (m.enabled && comp.gameObject.activeInHierarchy) Send(m, "OnDisable");
					Send(m, "OnDestroy");
				}
				if (!(comp is Transform)) comp.gameObject.components.Remove(comp);
				invokes.RemoveAll(i => i.target == comp);
				routines.RemoveAll(r => r.owner == comp);
			}
			obj.destroyed = true;
		}

		/// <summary>Calls a message (any access) on a script, logging what it throws as Unity does.</summary>
		public static object Send(MonoBehaviour target, string method, params object[] args)
		{
			MethodInfo mi = Find(target.GetType(), method);
			if (mi == null)
			{
				if (method != "Awake" && method != "Start" && method != "Update" && !method.StartsWith("On")) LogError("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
				return null;
			}
			try { return mi.Invoke(target, args.Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Fail(e.InnerException); return null; }
		}

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name);
			return methods[(type, name)] = found;
		}

		internal static void Fail(Exception e)
		{
			LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void LogError(string message)
		{
			Errors.Add(message);
			Console.WriteLine("Error: " + message);
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
		{
			invokes.Add(new Invocation { target = target, method = method, at = Time.now + time, rate = rate });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.OrderBy(i => i.at).ToList())
			{
				if (!invokes.Contains(i) || i.at > Time.now + 1e-4) continue;
				if (i.rate < 0) invokes.Remove(i);
				else i.at += Math.Max(i.rate, 1e-3f);
				if (i.target) Send(i.target, i.method);
			}
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body, handle = new Coroutine() };
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Fail(e); more = false; }
			if (!more)
			{
				routines.Remove(r);
				r.handle.done = true;
				return;
			}
			r.wait = r.body.Current;
			r.frame = Time.frameCount;
			if (r.wait is WaitForSeconds w) r.until = Time.now + w.seconds;
			if (r.wait is IEnumerator nested) r.wait = StartRoutine(r.owner, nested);
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Routine r in routines.ToList())
			{
				if (!routines.Contains(r) || !r.owner || (r.wait is WaitForEndOfFrame) != endOfFrame) continue;
				bool ready = r.wait switch
				{
					WaitForSeconds _ => Time.now >= r.until - 1e-4,
					AsyncOperation op => op.isDone,
					WWW www => www.isDone,
					Coroutine co => co.done,
					WaitForEndOfFrame _ => true,
					_ => Time.frameCount > r.frame,
				};
				if (ready) Step(r);
			}
		}

		internal static GameObject CloneTree(GameObject source)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = Copy(source, null, map);
			root.name = source.name + "(Clone)";
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform)) Remap(c, map);
			Wake(root);
			return root;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			go.activeSelf = source.activeSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.SetParent(parent);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
			{
				// MemberwiseClone makes the copy share reference-type fields such as lists and
				// arrays with the original, and copies private fields as well, unlike Unity's
				// Instantiate, which gives the clone its own copies of serialized fields.
				Component copy = (Component)c.ShallowCopy();
				copy.gameObject = go;
				copy.destroyed = false;
				if (copy is MonoBehaviour m) m.awoken = m.started = false;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) Copy(child.gameObject, go.transform, map);
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
		}
	}
}
