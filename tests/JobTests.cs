/*
 * Xunit tests drive the scripts as the host does. They build a level with Program.Load or a bare
 * GameObject, queue touches and keys in Input, step Engine.Frame and then read the state back by
 * object name through the helpers below. GameCoreWeb's progress lives in static fields that
 * Engine.Reset does not touch, so tests that check it set those fields themselves. The expected
 * values follow from each frame adding 1/60 second, times Time.timeScale, to Time.time.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the scripts do, then the rules those rest on. The engine's state is
/// global, so each test starts from an empty world and an empty progress store, one at a time.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Xunit makes a new instance, and so runs this reset, before every test; GetTempFileName
	/// creates an empty file, which PlayerPrefs reads as an empty store.
	/// </summary>
	public JobTests()
	{
		Engine.Reset();
		PlayerPrefs.path = Path.GetTempFileName();
	}

	private static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.Frame();
	}

	private static Touch At(float x, float y, TouchPhase phase = TouchPhase.Began) => new Touch(x, y, phase);

	/// <summary>
	/// Find gives the first live object with that name, so a missing object fails the test with a
	/// NullReferenceException.
	/// </summary>
	private static T Get<T>(string name) where T : Component => (T)GameObject.Find(name).GetComponent(typeof(T));

	private static GUITexture Gui(string name) => GameObject.Find(name).guiTexture;

	private static string Label(string name) => GameObject.Find(name).guiText.text;

	private static float Alpha(GameObject o) => ((Renderer)o.GetComponent(typeof(Renderer))).material.color.a;

	/// <summary>The stage with its in-game menu closed by a touch: the HUD runs from the next frame.</summary>
	private static void OpenStage()
	{
		// The touch at (100, 100) lies left of the menu buttons, which start at x 620; seven
		// frames let the menu finish closing.
		Program.Load("stage");
		Input.touches.Add(At(100f, 100f));
		Frames(7);
	}

	/// <summary>Plays a frame with these touches and gives the pad's texture.</summary>
	private static string Pad(params Touch[] touches)
	{
		Input.touches.AddRange(touches);
		Engine.Frame();
		return Gui("pad").texture.name;
	}

	[Fact]
	public void ProgressStoreWritesDefaultsThenLoadsWhatSaveWrote()
	{
		GameCoreWeb.fase_verde = false;
		GameCoreWeb core = new GameObject("GameCoreWeb").AddComponent<GameCoreWeb>();
		Engine.Frame();
		Assert.Equal("unlocked", PlayerPrefs.GetString("fase_verde"));
		Assert.Equal("locked", PlayerPrefs.GetString("fase_final"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("tempo_fase_azul"));
		Assert.Equal(0, PlayerPrefs.GetInt("estrelas_fase_vermelha"));
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		// "menu" is a level Program builds nothing for; the frame that loads it kills every object
		// that is not kept, and core must survive it.
		Application.LoadLevel("menu");
		Engine.Frame();
		Assert.True(core);
		GameCoreWeb.fase_azul = GameCoreWeb.fase_final = true;
		GameCoreWeb.tempo_fase_azul = 42.5f;
		GameCoreWeb.estrelas_fase_vermelha = 3;
		GameCoreWeb.music = false;
		core.Save();
		// Cleared after Save, so the asserts below can only pass by reading the file back.
		GameCoreWeb.fase_azul = GameCoreWeb.fase_final = false;
		GameCoreWeb.tempo_fase_azul = 0f;
		GameCoreWeb.estrelas_fase_vermelha = 0;
		GameCoreWeb.music = true;
		// Reset drops the cached store but keeps its path, so the next read comes from the file
		// that Save wrote.
		Engine.Reset();
		new GameObject("GameCoreWeb").AddComponent<GameCoreWeb>();
		Engine.Frame();
		Assert.True(GameCoreWeb.fase_verde && GameCoreWeb.fase_azul && GameCoreWeb.fase_final && !GameCoreWeb.fase_amarela);
		Assert.Equal(42.5f, GameCoreWeb.tempo_fase_azul);
		Assert.Equal(3, GameCoreWeb.estrelas_fase_vermelha);
		Assert.True(GameCoreWeb.sound && !GameCoreWeb.music);
	}

	[Fact]
	public void ProgressStoreLoadsOtherValuesAsLockedOrOff()
	{
		// These are values other than the ones the defaults write: "yes" for a stage and 2 for the
		// sound and music settings. The test expects each of them to load as false.
		PlayerPrefs.SetString("exists", "ok");
		PlayerPrefs.SetString("fase_verde", "yes");
		PlayerPrefs.SetInt("sound", 2);
		PlayerPrefs.SetInt("music", 2);
		GameCoreWeb.fase_verde = GameCoreWeb.sound = GameCoreWeb.music = true;
		new GameObject("GameCoreWeb").AddComponent<GameCoreWeb>();
		Engine.Frame();
		Assert.False(GameCoreWeb.fase_verde || GameCoreWeb.sound || GameCoreWeb.music);
	}

	[Fact]
	public void StageOpensAndRatesTheTime()
	{
		Stage stage = new Stage { star2 = 60f, star3 = 30f };
		stage.openStage();
		// 45 is under star2 (60) but not under star3 (30), which gives 2 stars.
		stage.timeUpdate(45f);
		Assert.True(stage.open);
		Assert.Equal(45f, stage.time);
		Assert.Equal(2, stage.stars);
	}

	[Fact]
	public void StageKeepsTheEarlierStarsAtAThresholdAndGivesThreeUnderBoth()
	{
		Stage stage = new Stage { star2 = 60f, star3 = 30f, stars = 1 };
		// A time equal to star2 earns nothing new, so the earlier 1 stays; 20 is under both
		// thresholds for 3, and the slower 45 afterwards does not lower it.
		stage.timeUpdate(60f);
		Assert.Equal(1, stage.stars);
		stage.timeUpdate(20f);
		Assert.Equal(3, stage.stars);
		stage.timeUpdate(45f);
		Assert.Equal(3, stage.stars);
	}

	/// <summary>
	/// Each row gives the four stage flags and the arrow expected to survive: the arrow of the last
	/// unlocked stage whose next stage is locked.
	/// </summary>
	[Theory]
	[InlineData(true, false, true, true, "arrow 1")]
	[InlineData(false, true, false, false, "arrow 2")]
	[InlineData(true, true, true, false, "arrow 3")]
	public void ArrowStaysOnlyWhileItsStageIsUnlockedAndTheNextIsLocked(bool azul, bool amarela, bool vermelha, bool final, string kept)
	{
		GameCoreWeb.fase_azul = azul;
		GameCoreWeb.fase_amarela = amarela;
		GameCoreWeb.fase_vermelha = vermelha;
		GameCoreWeb.fase_final = final;
		Program.Load("main_menu");
		Engine.Frame();
		foreach (string arrow in new[] { "arrow 1", "arrow 2", "arrow 3" })
			Assert.Equal(arrow == kept, GameObject.Find(arrow) != null);
	}

	[Fact]
	public void MusicIsMutedWhileTheSettingIsOff()
	{
		Program.Load("main_menu");
		GameCoreWeb.music = false;
		Engine.Frame();
		Assert.True(Get<AudioSource>("music").mute);
		GameCoreWeb.music = true;
		Engine.Frame();
		Assert.False(Get<AudioSource>("music").mute);
	}

	[Fact]
	public void FrameTimeIsShownAfterEachSecondInOneDisplay()
	{
		Program.Load("main_menu");
		// After 61 frames, a little over one second, there is no display yet; after 131 there must
		// be exactly one, with text such as "16.7ms 60.00FPS".
		Frames(61);
		Assert.Null(GameObject.Find("FPS Display"));
		Frames(70);
		Assert.Single(Engine.objects, o => o.name == "FPS Display");
		Assert.Matches(@"^\d+\.\dms \d+\.\d\dFPS$", Label("FPS Display"));
		// Going inactive sends OnDisable at once, so the display must be gone without another
		// frame.
		GameObject.Find("fps").active = false;
		Assert.Null(GameObject.Find("FPS Display"));
	}

	[Fact]
	public void PadShowsTheZoneTouchedAndNeutralOffItOrWithNoTouch()
	{
		OpenStage();
		// At y 50, x 50 lies in the pad's left zone, x 250 in its right zone and x 160 between
		// them; (500, 300) misses the pad.
		Assert.Equal("left", Pad(At(50f, 50f)));
		Assert.Equal(new Rect(0f, 0f, 320f, 800f / 6.666f), Gui("pad").pixelInset);
		Assert.Equal("TRUE-", Label("pad label"));
		Assert.Equal("right", Pad(At(250f, 50f)));
		Assert.Equal("neutral", Pad(At(160f, 50f)));
		Assert.Equal("neutral", Pad(At(500f, 300f)));
		Assert.Equal("FALSE-", Label("pad label"));
		Pad(At(50f, 50f));
		Assert.Equal("neutral", Pad());
	}

	[Fact]
	public void PadTakesTheSecondFingerOnlyOnThePadAndNeutralWhenATouchEnds()
	{
		OpenStage();
		Assert.Equal("left", Pad(At(50f, 50f), At(500f, 300f)));
		Assert.Equal("right", Pad(At(50f, 50f), At(250f, 50f)));
		Assert.Equal("neutral", Pad(At(50f, 50f, TouchPhase.Ended)));
	}

	[Fact]
	public void ControlModeShowsThePadOrTheTiltObject()
	{
		OpenStage();
		// "tilt" is not one of the HUD buttons, so it starts active; the next frame, in pad mode,
		// hides it.
		GameObject pad = GameObject.Find("pad"), tilt = GameObject.Find("tilt");
		Engine.Frame();
		Assert.True(pad.active && !tilt.active);
		// (700, 60) falls in the control button's inset, which runs from x 640 to 800 and from y 0
		// to about 120.
		Input.touches.Add(At(700f, 60f));
		Frames(2);
		Assert.True(!pad.active && tilt.active);
	}

	[Fact]
	public void ControlButtonShowsTheModeOnTheRightEdge()
	{
		OpenStage();
		Engine.Frame();
		Assert.Equal("pad", Gui("control").texture.name);
		Assert.Equal(new Rect(640f, 0f, 160f, 800f / 6.666f), Gui("control").pixelInset);
		Input.touches.Add(At(700f, 60f));
		Frames(2);
		Assert.Equal("tilt", Gui("control").texture.name);
		Assert.Equal("CONTROL", Label("control label"));
	}

	[Fact]
	public void EachTapOnTheControlButtonFlipsTheModeOnce()
	{
		OpenStage();
		control mode = Get<control>("control");
		change_controls change = Get<change_controls>("control");
		Input.touches.Add(At(700f, 60f));
		Engine.Frame();
		Assert.True(mode.tilt && change.tilt);
		// A Stationary touch is not a new tap, so only the two Began touches flip the mode.
		Input.touches.Add(At(700f, 60f, TouchPhase.Stationary));
		Engine.Frame();
		Assert.True(mode.tilt && change.tilt);
		Input.touches.Add(At(700f, 60f));
		Engine.Frame();
		Assert.False(mode.tilt || change.tilt);
	}

	[Fact]
	public void BackButtonSlidesTheMenuOutThenShowsTheHud()
	{
		Program.Load("stage");
		GameObject menu = GameObject.Find("menu_ingame"), back = GameObject.Find("back");
		// (700, 390) hits back. The menu moves while timeScale stays 0, when deltaTime is 0 and
		// Time.time stands still.
		Input.touches.Add(At(700f, 390f));
		Frames(2);
		Assert.Equal(0.04f, menu.transform.position.x, 4);
		Frames(5);
		Assert.True(menu.active);
		Assert.Equal(0f, Time.timeScale);
		// The eighth frame ends the slide: the menu is back at x 0.25, the menu and back are
		// inactive, the HUD is active and the game is unpaused.
		Engine.Frame();
		Assert.Equal(0.25f, menu.transform.position.x);
		Assert.False(menu.active || back.active);
		Assert.True(GameObject.Find("pad").active && GameObject.Find("control").active && GameObject.Find("star").active);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MenuKeepsOpenForTheRightQuarterAndFitsA320x240Screen()
	{
		Screen.width = 320;
		Screen.height = 240;
		Program.Load("stage");
		GameObject menu = GameObject.Find("menu_ingame");
		Input.touches.Add(At(300f, 10f));
		Frames(10);
		Assert.True(menu.active);
		Assert.Equal(1.2f, menu.transform.localScale.x);
		Input.touches.Add(At(10f, 10f));
		Frames(10);
		Assert.Equal(0.1f, menu.transform.position.x);
		Assert.Equal(-0.2f, Get<background_menu_ingame>("menu_ingame").minPos);
		Assert.False(menu.active);
	}

	[Fact]
	public void PadChoiceInTheMenuByTapOrKeyDimsTheTiltButton()
	{
		Program.Load("stage");
		background_menu_ingame background = Get<background_menu_ingame>("menu_ingame");
		foreach (string key in new[] { null, "d" })
		{
			background.controle = "tilt";
			Gui("direcional_menu").color = Gui("tilt_menu").color = new Color(1f, 1f, 1f, 1f);
			if (key == null)
				Input.touches.Add(At(700f, 230f));
			else
				Input.keys.Add(key);
			Engine.Frame();
			Assert.Equal("direcional", background.controle);
			Assert.Equal(0.5f, Gui("direcional_menu").color.a);
			Assert.Equal(0.125f, Gui("tilt_menu").color.a);
		}
	}

	[Fact]
	public void BackToMainMenuShowsTheLoadingImageAndUnpauses()
	{
		Program.Load("stage");
		GameObject loading = GameObject.Find("loading");
		// (700, 310) hits back_menu; the level load is applied at the end of that same frame.
		Input.touches.Add(At(700f, 310f));
		Engine.Frame();
		Assert.True(loading.active);
		Assert.Equal("main_menu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void QuitButtonQuitsAndKeysLoadLevels()
	{
		Program.Load("main_menu");
		Input.touches.Add(At(80f, 440f));
		Engine.Frame();
		Assert.True(Application.quit);
		Assert.Equal("QUIT", Label("quit label"));
		Input.keys.Add("n");
		Engine.Frame();
		Assert.Equal("menu", Application.loadedLevelName);
		Program.Load("main_menu");
		Input.keys.Add("b");
		Engine.Frame();
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void HelpButtonIsPlacedEveryFrameAndLabelsATap()
	{
		Program.Load("main_menu");
		Engine.Frame();
		Assert.Equal(new Rect(640f, 400f, 80f, 80f), Gui("help").pixelInset);
		Screen.width = 1000;
		Screen.height = 600;
		// (850, 550) misses the old rect, x 640 to 720, but lands in the rect for 1000 by 600, so
		// the button is placed before the tap is tested in this frame.
		Input.touches.Add(At(850f, 550f));
		Engine.Frame();
		Assert.Equal(new Rect(800f, 500f, 100f, 100f), Gui("help").pixelInset);
		Assert.Equal("HELP", Label("help label"));
	}

	[Fact]
	public void EmitterDestructionFadesBothObjectsThenRemovesThem()
	{
		Program.Load("stage");
		// Stage pauses with timeScale 0; without setting 1 here Time.time would not advance and
		// the delayed destroy would never fall due.
		Time.timeScale = 1f;
		GameObject emitter = GameObject.Find("emitter"), light = GameObject.Find("emitter light");
		Frames(2);
		Assert.False(Get<Collider>("emitter").enabled);
		Assert.Equal(GameObject.Find("spark position").transform.position, GameObject.Find("sparks(Clone)").transform.position);
		float alpha = Alpha(emitter), lightAlpha = Alpha(light);
		Engine.Frame();
		foreach (GameObject o in new[] { emitter, light })
		{
			Assert.Null(o.GetComponent("efeito_emissor"));
			Assert.NotNull(o.GetComponent("fade_emissor"));
		}
		Assert.True(Alpha(emitter) < alpha && Alpha(light) < lightAlpha);
		// The objects outlive 59 frames and are gone after 62.
		Frames(56);
		Assert.True(emitter && light);
		Frames(3);
		Assert.False(emitter || light);
	}

	[Fact]
	public void EmitterEffectSwingsTheColourBetweenItsTwoColours()
	{
		efeito_emissor effect = new GameObject("emitter", typeof(Renderer)).AddComponent<efeito_emissor>();
		effect.corSim = new Color(0f, 1f, 1f, 1f);
		effect.corNao = new Color(1f, 0f, 0f, 0.5f);
		effect.duration = 1f;
		// After 60 frames Time.time is about 1, so PingPong(1, 1) is 1 and the colour is corNao,
		// with alpha 0.5. At about 2 the time wraps to 0, which gives corSim; three decimals allow
		// for the summed float time.
		Frames(60);
		Assert.Equal(0.5f, effect.renderer.material.color.a, 3);
		Frames(60);
		Assert.Equal(1f, effect.renderer.material.color.a, 3);
	}

	[Fact]
	public void FadeInStartsTransparentAndStopsAtHalf()
	{
		Program.Load("main_menu");
		Engine.Frame();
		Assert.Equal(0.02f, Gui("fade in").color.a, 4);
		Frames(40);
		Assert.InRange(Gui("fade in").color.a, 0.5f, 0.52f);
	}

	[Fact]
	public void StarFadesInUntilHalf()
	{
		OpenStage();
		Engine.Frame();
		Assert.Equal(0.03f, Gui("star").color.a, 4);
		Frames(30);
		Assert.Equal(0.51f, Gui("star").color.a, 4);
	}

	[Fact]
	public void FadeOutStartsOpaqueAndDestroysItsObjectOnceAlphaReachesZero()
	{
		Program.Load("main_menu");
		GameObject overlay = GameObject.Find("fade out");
		GUITexture gui = overlay.guiTexture;
		Engine.Frame();
		Assert.Equal(0.98f, gui.color.a, 4);
		while (gui.color.a > 0f)
		{
			Assert.True(overlay);
			Engine.Frame();
		}
		Assert.True(overlay);
		Engine.Frame();
		Assert.False(overlay);
	}

	[Fact]
	public void TitleColourSwingsBetweenItsTwoColours()
	{
		Program.Load("main_menu");
		efeito_menu title = Get<efeito_menu>("title");
		Frames(60);
		// As with the emitter, a duration of 1 puts corNao at 60 frames and corSim at 120.
		Assert.Equal(title.corNao.a, Gui("title").color.a, 3);
		Frames(60);
		Assert.Equal(title.corSim.a, Gui("title").color.a, 3);
	}

	[Fact]
	public void MenuCameraSwaysBetweenItsTurningPoints()
	{
		Program.Load("main_menu");
		Transform camera = GameObject.Find("camera").transform;
		int frames = 0;
		while (camera.position.x < 3.4f && frames++ < 600)
			Engine.Frame();
		while (camera.position.x > 2.8f && frames++ < 600)
			Engine.Frame();
		float x = camera.position.x;
		Engine.Frame();
		Assert.True(frames < 600 && camera.position.x > x);
	}

	[Fact]
	public void CameraTurnsToFaceItsTarget()
	{
		// LookAt sets forward to the unit vector toward the target, so (0, 0, -5) seen from the
		// origin gives (0, 0, -1).
		cameraLook look = new GameObject("camera").AddComponent<cameraLook>();
		look.target = new GameObject("target").transform;
		look.target.position = new Vector3(0f, 0f, -5f);
		Engine.Frame();
		Assert.Equal(new Vector3(0f, 0f, -1f), look.transform.forward);
		look.target.position = new Vector3(3f, 0f, 0f);
		Engine.Frame();
		Assert.Equal(new Vector3(1f, 0f, 0f), look.transform.forward);
	}

	[Fact]
	public void FlyerFollowsTheCurveInTwoSecondsFacingItsEnd()
	{
		Program.Load("main_menu");
		Transform flyer = GameObject.Find("flyer").transform;
		// 60 frames is half of the two seconds, which puts the flyer at the midpoint (1, 1),
		// facing (2, 0) along (1, -1) over √2, about (0.707, -0.707).
		Frames(60);
		Assert.Equal(1f, flyer.position.x, 3);
		Assert.Equal(1f, flyer.position.y, 3);
		Assert.Equal(0.707f, flyer.forward.x, 3);
		Assert.Equal(-0.707f, flyer.forward.y, 3);
		Frames(70);
		Assert.InRange(flyer.position.x, 0f, 0.5f);
	}

	[Fact]
	public void HologramScrollsLeftAndWrapsPastMinusTwo()
	{
		Program.Load("main_menu");
		Material material = Get<Renderer>("hologram").material;
		float before, x = 0f;
		int frames = 0;
		// The offset falls every frame until it wraps from about -2 to 0, some 200 frames in; the
		// loop stops at the first frame on which it does not fall.
		do
		{
			before = x;
			Engine.Frame();
			x = material.GetTextureOffset("_MainTex").x;
		}
		while (x < before && ++frames < 300);
		Assert.Equal(0f, x);
		Assert.Equal(-2f, before, 1);
		Assert.InRange(frames, 199, 201);
	}
}
