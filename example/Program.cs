// The start. No engine runs here, so this console program does the host's part for the scripts
// in src/: it builds a level's objects, plays one frame for each input line and prints what
// changed. Usage: dotnet run --project example -- [main_menu|stage] < frames.txt
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// State lines each object had at the last print; Print reports the lines that differ and drops
	/// the entries of destroyed objects.
	/// </summary>
	private static Dictionary<GameObject, string[]> shown = new Dictionary<GameObject, string[]>();

	/// <summary>
	/// Last level line printed; it is null at first, so the first print always shows it.
	/// </summary>
	private static string status;

	/// <summary>
	/// Frames played so far, the number each printed line starts with; the print made before any
	/// frame is #0.
	/// </summary>
	private static int frame;

	/// <summary>
	/// A line a frame: "touch X Y PHASE" (repeated for more fingers), "key K", "screen W H", an
	/// empty line for no input, or "wait N" for N frames with no input.
	/// </summary>
	public static void Main(string[] args)
	{
		// Invariant culture makes float.Parse and the "0.###" format use a dot on every machine,
		// so frame files read the same everywhere.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Program.Load(args.Length > 0 ? args[0] : "main_menu");
		Program.Print();
		string line;
		// Ends at the end of input or once a script has called Application.Quit; Engine.Frame
		// clears the Input lists filled below after each frame.
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			// An empty line gives no words, so it adds no touch and still plays one frame.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int frames = 1;
			// Anything not screen, key or wait is read as touches, four words a finger, stopping
			// at the first short group or one not starting with "touch": "touch 50 50 began touch
			// 250 50 moved" gives two. A malformed number or phase throws and ends the run.
			if (words.Length == 3 && words[0] == "screen")
			{
				Screen.width = int.Parse(words[1]);
				Screen.height = int.Parse(words[2]);
			}
			else if (words.Length == 2 && words[0] == "key")
				Input.keys.Add(words[1]);
			else if (words.Length == 2 && words[0] == "wait")
				frames = int.Parse(words[1]);
			else
				for (int i = 0; i + 3 < words.Length && words[i] == "touch"; i += 4)
					Input.touches.Add(new Touch(float.Parse(words[i + 1]), float.Parse(words[i + 2]), Enum.Parse<TouchPhase>(words[i + 3], true)));
			// A screen or key line also plays one frame; "wait 0" plays none.
			for (int f = 0; f < frames && !Application.quit; f++)
				Program.Play();
		}
	}

	/// <summary>Builds the objects the level holds; a level it holds none for stays empty.</summary>
	public static void Load(string level)
	{
		// Set here too because Main and the tests load directly, without the LoadLevel that
		// Engine.Frame applies.
		Application.loadedLevelName = level;
		// Builds on top of whatever exists: a level change in Engine.Frame has already killed
		// every object not kept, and any other name builds nothing.
		if (level == "main_menu")
			Program.MainMenu();
		if (level == "stage")
			Program.Stage();
	}

	private static void Play()
	{
		// Read first, since Engine.Frame applies a LoadLevel at its end by changing this name.
		string level = Application.loadedLevelName;
		Engine.Frame();
		Program.frame++;
		// Built before printing, so one print shows the old objects as destroyed and the new ones
		// in full.
		if (Application.loadedLevelName != level)
			Program.Load(Application.loadedLevelName);
		Program.Print();
	}

	/// <summary>A line for each object whose state changed since the last print, after the frame's number.</summary>
	private static void Print()
	{
		// !o is true once an object is destroyed; ToArray copies the keys because removing entries
		// while enumerating them would throw.
		foreach (GameObject o in Program.shown.Keys.Where(o => !o).ToArray())
		{
			Program.Say(o.name + ": destroyed");
			Program.shown.Remove(o);
		}
		foreach (GameObject o in Engine.objects)
		{
			string[] now = Program.State(o);
			// Except keeps only lines absent from the last print, so a move prints just the new
			// position line, while an object seen for the first time prints all of its lines.
			string[] changed = Program.shown.TryGetValue(o, out string[] was) ? now.Except(was).ToArray() : now;
			if (changed.Length > 0)
				Program.Say(o.name + ": " + string.Join(", ", changed));
			Program.shown[o] = now;
		}
		string line = "level " + Application.loadedLevelName + ", timeScale " + Time.timeScale + (Application.quit ? ", quit" : "");
		if (line != Program.status)
			Program.Say(Program.status = line);
	}

	private static void Say(string line) => Console.WriteLine("#" + Program.frame + " " + line);

	private static string[] State(GameObject o)
	{
		// A fixed order and a label on each line let the diff compare like with like; lines after
		// position appear only for components the object has.
		List<string> s = new List<string> { "active " + o.active, "position " + Program.Format(o.transform.position.x, o.transform.position.y, o.transform.position.z) };
		GUITexture t = o.guiTexture;
		if (t)
			s.AddRange(new[] { "texture " + (t.texture ? t.texture.name : "none"), "alpha " + Program.Format(t.color.a),
				"pixelInset " + Program.Format(t.pixelInset.x, t.pixelInset.y, t.pixelInset.width, t.pixelInset.height) });
		if (o.guiText)
			s.Add("text " + o.guiText.text);
		Renderer r = (Renderer)o.GetComponent(typeof(Renderer));
		if (r)
		{
			Vector2 offset = r.material.GetTextureOffset("_MainTex");
			s.AddRange(new[] { "alpha " + Program.Format(r.material.color.a), "texture offset " + Program.Format(offset.x, offset.y) });
		}
		AudioSource audio = (AudioSource)o.GetComponent(typeof(AudioSource));
		if (audio)
			s.Add("mute " + audio.mute);
		Collider collider = (Collider)o.GetComponent(typeof(Collider));
		if (collider)
			s.Add("collider " + collider.enabled);
		return s.ToArray();
	}

	/// <summary>
	/// "0.###" keeps up to three decimals and drops trailing zeros: 0.98 stays 0.98, a third prints
	/// as 0.333 and 2.0 as 2.
	/// </summary>
	private static string Format(params float[] values) => string.Join(" ", values.Select(v => v.ToString("0.###")));

	/// <summary>
	/// Fields are set after AddComponent has already sent Awake, but before the first frame sends
	/// Start.
	/// </summary>
	private static void MainMenu()
	{
		// GameCoreWeb survives level loads, so it is built once.
		if (!GameObject.Find("GameCoreWeb"))
			new GameObject("GameCoreWeb").AddComponent<GameCoreWeb>();
		new GameObject("music", typeof(AudioSource), typeof(game_music));
		controlaSetas arrows = new GameObject("arrows").AddComponent<controlaSetas>();
		arrows.seta1 = new GameObject("arrow 1");
		arrows.seta2 = new GameObject("arrow 2");
		arrows.seta3 = new GameObject("arrow 3");
		// On the default 800 by 480 screen this covers x 0 to 160 and y 400 to 480, which is where
		// the tests touch at (80, 440).
		Program.Button("quit", 0f, 400f, 160f, 80f).AddComponent<close>().text = Program.Label("quit label");
		// Left empty here; the tests expect the button to be placed from the screen size on each
		// frame.
		Program.Button("help", 0f, 0f, 0f, 0f).AddComponent<help>().text = Program.Label("help label");
		efeito_menu title = Program.Button("title", 200f, 300f, 400f, 100f).AddComponent<efeito_menu>();
		title.corSim = new Color(1f, 1f, 1f, 1f);
		title.corNao = new Color(1f, 1f, 1f, 0.25f);
		title.duration = 1f;
		GameObject camera = Program.Point("camera", 3f, 1f, -10f);
		efeito_camera_menu sway = camera.AddComponent<efeito_camera_menu>();
		sway.start = Program.Point("camera start", 3.6f, 1f, -10f).transform;
		sway.end = Program.Point("camera end", 2.6f, 1f, -10f).transform;
		sway.speed = 3f;
		camera.AddComponent<cameraLook>().target = Program.Point("camera target", 3f, 0f, 0f).transform;
		new GameObject("hologram", typeof(Renderer), typeof(holograma));
		// The tests expect the flyer at (1, 1) after one second, the midpoint of the quadratic
		// Bézier curve these three points define.
		bezier flyer = new GameObject("flyer").AddComponent<bezier>();
		flyer.StartPoint = Program.Point("curve start", 0f, 0f, 0f).transform;
		flyer.ControlPoint = Program.Point("curve control", 1f, 2f, 0f).transform;
		flyer.EndPoint = Program.Point("curve end", 2f, 0f, 0f).transform;
		Program.Button("fade in", 0f, 0f, 800f, 480f).AddComponent<fade>();
		Program.Button("fade out", 0f, 0f, 800f, 480f).AddComponent<unfade>();
		new GameObject("fps").AddComponent<ShowFps>();
	}

	/// <summary>
	/// Opens paused with the in-game menu showing: its buttons sit in the screen's right quarter
	/// and are its children; the HUD buttons are hidden until it closes.
	/// </summary>
	private static void Stage()
	{
		// A timeScale of 0 makes deltaTime 0 and stops Time.time until the menu closes.
		Time.timeScale = 0f;
		GameObject menu = Program.Button("menu_ingame", 0f, 0f, 600f, 480f);
		background_menu_ingame background = menu.AddComponent<background_menu_ingame>();
		background.menu_ingame = menu;
		// The menu buttons sit at y 360, 280, 200 and 120, each 60 high: at x 700, a touch at y
		// 390 hits back, y 310 hits back_menu and y 230 hits direcional_menu.
		Program.MenuButton("back", menu, 360f).AddComponent<back>().scriptBackground = background;
		back_menu home = Program.MenuButton("back_menu", menu, 280f).AddComponent<back_menu>();
		home.loadImage = Program.Button("loading", 0f, 0f, 800f, 480f);
		home.loadImage.active = false;
		direcional_menu padMenu = Program.MenuButton("direcional_menu", menu, 200f).AddComponent<direcional_menu>();
		padMenu.scriptBackground = background;
		padMenu.tilt_menu = Program.MenuButton("tilt_menu", menu, 120f);
		direcional pad = Program.Button("pad", 0f, 0f, 0f, 0f).AddComponent<direcional>();
		pad.imgDirecional = new[] { new Texture2D("neutral"), new Texture2D("left"), new Texture2D("right") };
		pad.text = Program.Label("pad label");
		GameObject button = Program.Button("control", 0f, 0f, 0f, 0f);
		control mode = button.AddComponent<control>();
		mode.imgs = new[] { new Texture2D("pad"), new Texture2D("tilt") };
		mode.text = Program.Label("control label");
		change_controls change = button.AddComponent<change_controls>();
		change.direcional = pad.gameObject;
		change.scripttilt = new GameObject("tilt");
		GameObject star = Program.Button("star", 380f, 400f, 40f, 40f);
		star.guiTexture.color = new Color(1f, 1f, 1f, 0f);
		star.AddComponent<fade_star>();
		background.buttons = new[] { pad.gameObject, button, star };
		foreach (GameObject o in background.buttons)
			o.active = false;
		GameObject light = new GameObject("emitter light", typeof(Renderer));
		GameObject emitter = new GameObject("emitter", typeof(Renderer), typeof(Collider));
		foreach (GameObject o in new[] { emitter, light })
		{
			efeito_emissor effect = o.AddComponent<efeito_emissor>();
			effect.corSim = new Color(0f, 1f, 1f, 1f);
			effect.corNao = new Color(0f, 0.5f, 1f, 0.75f);
			effect.duration = 0.5f;
		}
		destroyEmissor destroy = emitter.AddComponent<destroyEmissor>();
		destroy.emissorLight = light;
		destroy.sparks = new GameObject("sparks");
		destroy.posicaoSpark = Program.Point("spark position", 1f, 2f, 0f);
	}

	/// <summary>
	/// The texture takes the object's name so that prints and tests can tell the buttons apart;
	/// with the position left at zero, HitTest reads the inset in screen pixels.
	/// </summary>
	private static GameObject Button(string name, float x, float y, float width, float height)
	{
		GameObject o = new GameObject(name, typeof(GUITexture));
		o.guiTexture.texture = new Texture2D(name);
		o.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		o.guiTexture.pixelInset = new Rect(x, y, width, height);
		return o;
	}

	private static GameObject MenuButton(string name, GameObject menu, float y)
	{
		GameObject o = Program.Button(name, 620f, y, 160f, 60f);
		// Parented so that SetActiveRecursively on the menu reaches this button.
		o.transform.parent = menu.transform;
		return o;
	}

	private static GameObject Point(string name, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	private static GUIText Label(string name) => new GameObject(name, typeof(GUIText)).guiText;
}
