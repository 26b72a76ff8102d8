// The host: does Unity's part for the game's scripts. It lays out a scene (one object a script, every empty public
// reference field wired to a new object of its kind), wakes it, runs clicks, messages and frames, and tells what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;
using Object = UnityEngine.Object;

public class Host {
	/// <summary>
	/// The game's script assembly. Find looks types up here first, Neighbours takes the rule type
	/// from it, and Wire recurses only into components whose type comes from it.
	/// </summary>
	static readonly Assembly game = typeof(Player).Assembly;
	/// <summary>
	/// Name of the Rules subclass that Neighbours adds beside TrackManager, looked up by name in
	/// the game assembly.
	/// </summary>
	readonly string rule;
	/// <summary>
	/// Label and object of each wired field and each recorded neighbour, in the order they were
	/// made; Report prints them in this order.
	/// </summary>
	readonly List<KeyValuePair<string, Object>> wired = new List<KeyValuePair<string, Object>>();

	/// <summary>
	/// Height is fixed at 720 whatever the width. A given dataPath moves where GameData.xml is read
	/// and written, for the game and for Saved alike.
	/// </summary>
	public Host(int width = 1280, string rule = "Rule_Gold", string dataPath = null) {
		Engine.Reset();
		if (dataPath != null) Application.persistentDataPath = dataPath;
		Screen.SetResolution(width, 720, true);
		this.rule = rule;
		// Registers prefabs for car ids 1001 to 1006, the range Player uses for car ids and
		// Neighbours gives its first six agents.
		for (int id = 1001; id <= 1006; id++) RegisterCar(id);
	}

	/// <summary>A blank placeholder car prefab: the parts TrackManager works with.</summary>
	static void RegisterCar(int id) {
		GameObject car = new GameObject(id.ToString());
		// Kept inactive so the prefab's scripts are not woken while it sits in the registry.
		car.SetActive(false);
		car.AddComponent<Car>();
		car.AddComponent<CarControl>();
		// The engine sound is already playing, so CarAudio.StopEngine on a spawned car has
		// something to stop.
		car.AddComponent<AudioSource>().Play();
		car.AddComponent<CarAudio>();
		car.AddComponent<CarEffects>();
		GameObject speedLine = new GameObject("SpeedLine");
		speedLine.transform.parent = car.transform;
		new GameObject("Line").transform.parent = speedLine.transform;
		GameObject driver = new GameObject("DriverName");
		driver.transform.parent = car.transform;
		driver.AddComponent<UILabel>();
		// Registered under "Cars/1001" and so on, the path that CarAIAgent._carID points into.
		Resources.Register("Cars/" + id, car);
	}

	public T Lay<T>() where T : MonoBehaviour { return (T)Lay(typeof(T)); }

	/// <summary>The scene's object of this script: laid out, wired and woken (Awake, then Start) the first time.</summary>
	public MonoBehaviour Lay(Type type) {
		// Neighbours adds RaceCount and the Rules subclass onto TrackManager's object, so asking
		// for one of them lays TrackManager first. For example, Lay(typeof(RaceCount)) lays
		// TrackManager, and the FindObjectOfType below then finds the RaceCount beside it.
		if (type == typeof(RaceCount) || typeof(Rules).IsAssignableFrom(type)) Lay(typeof(TrackManager));
		MonoBehaviour found = Object.FindObjectOfType(type) as MonoBehaviour;
		// An object already in the scene is returned as it is and not woken again; Unity's bool
		// test treats a destroyed object as absent, so a destroyed one is laid afresh.
		if (found) return found;
		if (type == typeof(TrackManager)) {
			// The race's UI scripts are laid before TrackManager, so they are already in the scene
			// when TrackManager wakes.
			Lay(typeof(RaceUI));
			Lay(typeof(SocketUI));
			Lay(typeof(No2UI));
		}
		GameObject go = new GameObject(type.Name);
		// Stays inactive while components are added and fields wired, so Awake runs only at
		// SetActive(true) below, with the fields already set.
		go.SetActive(false);
		MonoBehaviour script = (MonoBehaviour)go.AddComponent(type);
		// Neighbours runs before Wire, so a field it fills, such as TrackManager._startPos, is no
		// longer empty and Wire leaves it alone.
		Neighbours(script);
		Wire(script, type.Name);
		go.SetActive(true);
		// Start follows Awake here, before the script is handed back.
		Engine.StartPending();
		return script;
	}

	/// <summary>What a script's scene holds beside it.</summary>
	void Neighbours(MonoBehaviour script) {
		GameObject go = script.gameObject;
		// A StartGame scene also holds the GameDataManager that loads the save on its Awake.
		if (script is StartGame) go.AddComponent<GameDataManager>();
		if (script is ControlParticle) {
			// The renderer gets its own material so Report can show that material's render queue
			// under the label "ControlParticle (renderer)".
			Renderer renderer = go.AddComponent<Renderer>();
			renderer.sharedMaterial = new Material();
			wired.Add(new KeyValuePair<string, Object>("ControlParticle (renderer)", renderer));
		}
		if (script is TrackManager track) {
			go.AddComponent<RaceCount>();
			// Both components go on TrackManager's object, where Rules.Awake fetches RaceCount
			// with GetComponent.
			go.AddComponent(game.GetType(rule));
			track._startPos = Child(go, "StartPoint", Vector3.zero).transform;
			// Three rivals' places for a level race; one for each rival of a challenge race.
			int places = Math.Max(3, Player.GetInstance().PlayerChallenge_CarArray.Count);
			// For example, an empty challenge list gives three agents and a list of five cars
			// gives five.
			for (int i = 0; i < places; i++) {
				// Agents stand 4 units apart along x from TrackManager: Agent1 at x 4, Agent2 at
				// 8, Agent3 at 12.
				CarAIAgent agent = Child(go, "Agent" + (i + 1), new Vector3(4f * (i + 1), 0f, 0f)).AddComponent<CarAIAgent>();
				agent._carID = 1001 + i;
				// Each later agent is faster by 5, so the first three get 30, 35 and 40, and all
				// of them get acceleration 0.1.
				agent._maxSpeed = 30f + 5f * i;
				agent._acceleration = 0.1f;
			}
		}
		// The script's object sits under a soft-clipped, horizontally scrolling panel that also
		// carries MyCenterOnChild; MyCenterOnChild.CenterOn looks for its panel and scroll view
		// there.
		if (script is MyCenterOnClick) {
			GameObject panel = new GameObject("ScrollPanel");
			UIPanel clip = panel.AddComponent<UIPanel>();
			clip.clipping = UIPanel.Clipping.SoftClip;
			panel.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Horizontal;
			panel.AddComponent<MyCenterOnChild>();
			go.transform.parent = panel.transform;
			// Starts 300 units right of and 40 up from the panel's centre, so a centring move
			// shows up in the report as a change of the panel's position.
			go.transform.localPosition = new Vector3(300f, 40f, 0f);
			wired.Add(new KeyValuePair<string, Object>("MyCenterOnClick (panel)", clip));
		}
	}

	/// <summary>
	/// Makes a named child at a local position under the parent.
	/// </summary>
	static GameObject Child(GameObject parent, string name, Vector3 position) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = position;
		return child;
	}

	/// <summary>Every empty public reference field gets a new object of its kind, as a scene does.</summary>
	void Wire(MonoBehaviour script, string owner) {
		// Only public instance fields are considered; private and static ones are never wired.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Type kind = field.FieldType;
			// Fields that already hold something are left alone, and so are fields that are not a
			// Component or GameObject, such as numbers, strings and data classes.
			if (field.GetValue(script) != null || !(typeof(Component).IsAssignableFrom(kind) || kind == typeof(GameObject))) continue;
			// Labels nest under the owner: "RaceUI._noLabel" for a direct field, and
			// "Owner.field.subfield" for the fields of a game script wired in turn.
			string label = owner + "." + field.Name;
			GameObject go = new GameObject(label);
			// The holder stays inactive until the field is set, so the new component's Awake does
			// not run before its own fields are wired.
			go.SetActive(false);
			Object value = go;
			// A GameObject field gets a UISprite, so Report has a sprite name to show for it.
			if (kind == typeof(GameObject)) go.AddComponent<UISprite>();
			else if (kind == typeof(Transform)) value = go.transform;
			else {
				Component c = go.AddComponent(kind);
				value = c;
				// Only the game's own scripts are wired in turn; library and engine components
				// keep their fields as they are.
				if (c is MonoBehaviour m && kind.Assembly == game) Wire(m, label);
				Stage(c);
				// The scene wires a settings control's change to its script's callback.
				if (c is UISlider slider) slider.onChange = () => Engine.Send(script, "OnSliderCallback");
				// The message goes to the script that owns the field, not to the control.
				if (c is UIToggle toggle) toggle.onChange = () => Engine.Send(script, "OnToggleCallback");
			}
			field.SetValue(script, value);
			wired.Add(new KeyValuePair<string, Object>(label, value));
			go.SetActive(true);
		}
	}

	/// <summary>Where a scene keeps its widgets before the scripts move them: panels off screen, tweens at their start.</summary>
	static void Stage(Component c) {
		// Panels start 10000 up, off screen; scripts show one by moving it back to zero, as
		// RaceUI.ShowWin and ShowLose do.
		if (c is UIPanel) c.transform.localPosition = new Vector3(0f, 10000f, 0f);
		// A position tween runs from 2000 up to the origin, and its object starts at that from
		// point.
		if (c is TweenPosition move) {
			move.from = new Vector3(0f, 2000f, 0f);
			move.to = Vector3.zero;
			c.transform.localPosition = move.from;
		}
		// A scale tween grows from nothing, and its object starts at scale zero.
		if (c is TweenScale scale) {
			scale.from = Vector3.zero;
			c.transform.localScale = Vector3.zero;
		}
	}

	/// <summary>One step: Type, Type.Method, Type.Method:ARG, Type.field=VALUE, wait:SECONDS or scene.</summary>
	public void Step(string step) {
		// "scene" starts a new scene and "wait:2.5" hands 2.5 seconds to the engine; neither one
		// lays a script.
		if (step == "scene") { Engine.NewScene(); return; }
		if (step.StartsWith("wait:")) { Engine.Wait(Number(step.Substring(5))); return; }
		int dot = step.IndexOf('.');
		// Everything before the first dot names the type, so "RaceUI.ShowNo:2" gives type RaceUI
		// and the rest "ShowNo:2".
		Type type = Find(dot < 0 ? step : step.Substring(0, dot));
		// A script type is laid, and so woken, even for a bare "RaceUI" step; any other type gets
		// a null target, so its static members are the ones reached.
		object target = typeof(MonoBehaviour).IsAssignableFrom(type) ? Lay(type) : null;
		if (dot < 0) return;
		string rest = step.Substring(dot + 1);
		// '=' is looked for before ':', so "X.f=a:b" sets f to the text "a:b".
		int eq = rest.IndexOf('=');
		if (eq >= 0) { Set(type, target, rest.Substring(0, eq), rest.Substring(eq + 1)); return; }
		int colon = rest.IndexOf(':');
		string name = colon < 0 ? rest : rest.Substring(0, colon);
		// Takes the first method with that name and with no parameters, or with exactly one when
		// ":ARG" is given; public and non-public, static and instance methods all count.
		MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
			.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (colon < 0 ? 0 : 1));
		if (method == null) throw new ArgumentException("no method " + step);
		// The argument text is converted to the parameter's type, so "ShowNo:2" calls ShowNo with
		// the int 2.
		object[] args = colon < 0 ? null : new[] { Convert(rest.Substring(colon + 1), method.GetParameters()[0].ParameterType) };
		// An exception thrown inside the called method is recorded in Engine.Errors and printed,
		// and later steps still run; an unknown type or method or an unparsable argument throws
		// out of Step instead.
		try { method.Invoke(method.IsStatic ? null : target, args); }
		catch (TargetInvocationException e) { Engine.Errors.Add(e.InnerException.ToString()); Console.WriteLine("Error: " + e.InnerException.Message); }
	}

	static Type Find(string name) {
		// Searched in order: the game assembly, the engine assembly, then the engine assembly with
		// "UnityEngine." in front, so "Application" finds UnityEngine.Application.
		Type type = game.GetType(name) ?? typeof(Engine).Assembly.GetType(name) ?? typeof(Engine).Assembly.GetType("UnityEngine." + name);
		if (type == null) throw new ArgumentException("no script " + name);
		return type;
	}

	/// <summary>Text typed into a UIInput, a slider or toggle value, or a plain field or property.</summary>
	static void Set(Type type, object target, string member, string text) {
		BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		// A field wins over a property of the same name, and private and static members count too.
		FieldInfo field = type.GetField(member, flags);
		PropertyInfo property = field == null ? type.GetProperty(member, flags) : null;
		if (field == null && property == null) throw new ArgumentException("no field " + type.Name + "." + member);
		object current = field != null ? field.GetValue(target) : property.GetValue(target);
		// When the member holds a widget, the text goes into the widget rather than replacing it:
		// an input takes the text, a slider parses a float and a toggle takes "true" or "false".
		if (current is UIInput input) input.value = text;
		else if (current is UISlider slider) slider.value = Number(text);
		else if (current is UIToggle toggle) toggle.value = bool.Parse(text);
		else if (field != null) field.SetValue(target, Convert(text, field.FieldType));
		else property.SetValue(target, Convert(text, property.PropertyType));
	}

	static object Convert(string text, Type type) {
		// Enums are parsed by member name; everything else goes through ChangeType with the
		// invariant culture, so "0.5" reads as one half whatever the machine's locale.
		if (type.IsEnum) return Enum.Parse(type, text);
		return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>Each wired field's visible state, the loaded level, the orders, the kept objects, the music and the saved state.</summary>
	public string Report() {
		StringBuilder sb = new StringBuilder();
		foreach (KeyValuePair<string, Object> pair in wired) {
			// Objects destroyed since they were wired are skipped.
			if (!pair.Value) continue;
			sb.Append(pair.Key).Append(": ").AppendLine(Describe(pair.Value));
		}
		sb.AppendLine("level: " + Application.loadedLevelName);
		sb.AppendLine("orders: " + string.Join(" | ", Engine.Orders));
		sb.AppendLine("kept: " + string.Join(", ", Engine.Kept));
		// GetInstance creates the player, with its music object, if none exists yet, so the music
		// line has objects to read.
		Player player = Player.GetInstance();
		sb.AppendLine("music: " + (player._Music.isPlaying ? "playing" : "stopped") + ", volume " + player._Music.volume.ToString(CultureInfo.InvariantCulture)
			+ ", listener " + (player._Listener.enabled ? "on" : "off"));
		sb.AppendLine("save: " + Saved());
		return sb.ToString();
	}

	static string Describe(Object value) {
		// A GameObject shows its own transform, and a component shows the transform of its object.
		Transform t = value is GameObject go ? go.transform : ((Component)value).transform;
		// Widgets lead with their visible value, such as text "3" for a label; other kinds show
		// only position and scale.
		string shown = value switch {
			UILabel label => "text \"" + label.text + "\" ",
			UISprite sprite => "sprite \"" + sprite.spriteName + "\" ",
			UIInput input => "input \"" + input.value + "\" ",
			UISlider slider => "slider " + slider.value.ToString(CultureInfo.InvariantCulture) + " ",
			UIToggle toggle => "toggle " + toggle.value + " ",
			Renderer renderer => "render queue " + renderer.sharedMaterial.renderQueue + " ",
			_ => "",
		};
		return shown + "pos " + t.localPosition + " scale " + t.localScale;
	}

	static string Saved() {
		// Reads the save file straight from disk, so it reports what was last written rather than
		// what is in memory.
		string file = Path.Combine(Application.persistentDataPath, "GameData.xml");
		if (!File.Exists(file)) return "none";
		GameData d;
		using (FileStream stream = File.OpenRead(file)) d = (GameData)new XmlSerializer(typeof(GameData)).Deserialize(stream);
		// Car 1001 counts as unlocked without a flag of its own; with only Carlock_three set, the
		// list reads "1001,1003".
		bool[] locks = { true, d.Carlock_two, d.Carlock_three, d.Carlock_four, d.Carlock_five, d.Carlock_six };
		string cars = string.Join(",", Enumerable.Range(0, 6).Where(i => locks[i]).Select(i => 1001 + i));
		// Lists the first eight levels as id:stars, with "L" after a level whose guanka_suo is
		// false, for example "1002:0L".
		string levels = string.Join(" ", d.guanka_data.Take(8).Select((g, i) => (1001 + i) + ":" + g.guanka_level + (g.guanka_suo ? "" : "L")));
		// _suo2 to _suo8 stand for levels 1002 to 1008; the ones that are set are listed.
		bool[] suo = { d._suo2, d._suo3, d._suo4, d._suo5, d._suo6, d._suo7, d._suo8 };
		return "name " + (d.player_name ?? "-") + ", gold " + d.gold + ", missiles " + d.Missile + ", nitro " + d.Nitrogen
			+ ", car " + d._id + ", cars " + cars
			+ ", packs starter " + d.libao_xinshou + " first-charge " + d.libao_shouchong + " tech " + d.libao_jishu
			+ ", sign-in day " + d.LQ_day + " on " + d.yue + "/" + d.tian
			+ ", lottery free " + d.Lottery_num + " on " + d.Lottery_yue + "/" + d.Lottery_tian
			+ ", level " + d._GuankaID + ", stars " + levels + ", open " + string.Join(",", suo.Select((s, i) => s ? (1002 + i).ToString() : null).Where(s => s != null));
	}
}
