/*
 * Builds the menu scene and the three play scenes in code as trees of GameObjects, then attaches
 * the game's components and points their fields at the objects just made. Host registers BuildMenu
 * for "UI2" and BuildPlay for map1 to map3. Every object comes from Obj, which sets its parent and
 * whether it is active. Button, Buttons, Label, Slider and Animated add the matching component to
 * it. Set fills fields that a component keeps non-public, and Clips gives audio fields named
 * clips. Store, Loading, HUD, Win and Lose and every gun view model start inactive; the other
 * panels start active.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the scenes in code, with the fields the inspector would set. Art is not needed: clips
/// are named as their fields, with short lengths.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Length given to every AudioClip that Clips creates.
	/// </summary>
	public const float ClipLength = 0.5f;

	/// <summary>
	/// Length given to each AnimationClip that Animated adds, whatever its name.
	/// </summary>
	public const float AnimationLength = 1f;

	/// <summary>The menu scene "UI2".</summary>
	public static void BuildMenu()
	{
		// Has no parent, so Host.Screen prints it as a top-level entry.
		GameObject root = Scenes.Obj("UI Root");
		// Buttons returns its parent, so menuObj is the "Menu" object itself, with its eleven
		// buttons as children.
		GameObject menuObj = Scenes.Buttons(Scenes.Obj("Menu", root), "Play", "Set", "Share", "Exit", "Game2", "Rate", "Game1", "More", "share", "FreeCoins", "IXDANEX");
		// Starts inactive; its tab buttons sit directly under it, next to the screen panels that
		// are added under it further down.
		GameObject storeObj = Scenes.Buttons(Scenes.Obj("Store", root, false), "BackButton", "Map", "Weapon", "Defense", "Set", "Shop", "Game1", "FreeCoins");
		GameObject loadObj = Scenes.Obj("Loading", root, false);
		// Shares the name IXDANEX with a menu button; Host.Find takes only active objects, so
		// while Loading is inactive a click on IXDANEX can reach only the menu's button.
		Scenes.Obj("IXDANEX", loadObj);
		GameObject levelObj = Scenes.Obj("Level", root);
		levelObj.AddComponent<UIPanel>();
		levelObj.AddComponent<UItransform>();
		UISprite mapSprite = Scenes.Obj("MapSprite", levelObj).AddComponent<UISprite>();
		UILabel mapName = Scenes.Label("MapName", levelObj);
		GameObject loadingMap = Scenes.Obj("LoadingMap", levelObj);
		GameObject levels = Scenes.Obj("Levels", levelObj);
		// Makes Level1 to Level12. Each is a button with a sprite and a child label named Label.
		for (int i = 1; i <= 12; i++)
		{
			GameObject level = Scenes.Button("Level" + i, levels);
			level.AddComponent<UISprite>();
			Scenes.Label("Label", level);
		}
		Scenes.Buttons(levelObj, "Pre", "Next", "Back", "Play");
		GameObject exitObj = Scenes.Buttons(Scenes.Obj("ExitPanel", root), "Close", "Rate", "Exit", "Game1", "Game2");

		Menu menu = root.AddComponent<Menu>();
		menu.menuObj = menuObj;
		// Each pair names a non-public Menu field and the menu button it should hold. A field name
		// must match Menu's declaration exactly, or GetField finds nothing.
		foreach ((string field, string button) in new[] { ("gameObj1", "Game1"), ("moreObj", "More"), ("freeCoinsObj", "FreeCoins"), ("rateObj", "Rate"), ("setObj", "Set"), ("playObj", "Play"), ("shareObj", "Share") })
		{
			// transform.Find returns a Transform, so these fields receive Transforms, not
			// GameObjects.
			Scenes.Set(menu, field, menuObj.transform.Find(button));
		}
		Store store = root.AddComponent<Store>();
		store.storeObj = storeObj;
		// The Map and Weapon panels each end with a Fight button; Store's handlers answer it by
		// showing the level screen.
		store.map = Scenes.Buttons(Scenes.Obj("MapPanel", storeObj), "Map1", "Map2", "Map3", "Fight");
		store.weapon = Scenes.Buttons(Scenes.Obj("WeaponPanel", storeObj), "Gun0", "Gun1", "Gun2", "Gun3", "Gun4", "Gun5", "Gun6", "Gun7", "Gun8", "Fight");
		store.defense = Scenes.Buttons(Scenes.Obj("DefensePanel", storeObj), "Armor", "Gloves");
		store.set = Scenes.Buttons(Scenes.Obj("SetPanel", storeObj), "Sound");
		// The shop panel gets no buttons.
		store.shop = Scenes.Obj("ShopPanel", storeObj);
		root.AddComponent<Loading>().loadObj = loadObj;
		LevelS levelS = root.AddComponent<LevelS>();
		levelS.levelObj = levelObj;
		levelS.map = mapSprite;
		levelS.loading = loadingMap;
		levelS.mapName = mapName;
		// LevelS receives the Levels container's transform, whose children are the twelve level
		// buttons, not the Level panel.
		levelS.level = levels.transform;
		root.AddComponent<Exit>().exitObj = exitObj;
		root.AddComponent<UIManager>();
		// Clips fills the public audio fields of GameSoundResR.
		Scenes.Clips(root.AddComponent<GameSoundResR>());
	}

	/// <summary>A play scene "map1" to "map3".</summary>
	public static void BuildPlay()
	{
		// Holds the player and the guns. GangsterQ.Awake finds it by the tag "Games", so the tag
		// is set here, before the Gangster is built.
		GameObject games = Scenes.Obj("Games");
		games.tag = "Games";
		Scenes.Clips(games.AddComponent<GameSoundResPlayR>());
		GameResR res = games.AddComponent<GameResR>();
		games.AddComponent<MoveR>();
		games.AddComponent<EffectsManagerR>();
		games.AddComponent<ArmR>();
		string[] guns = new string[] { "v_m249", "v_spas12ex2_2", "v_sfgun", "v_qbarrel", "v_ak47", "v_m4a1", "v_awp", "v_trg42", "v_bomb" };
		// Nine inactive view models, each with eight named clips. res.weapons keeps the order of
		// the names above, so index 8 is v_bomb.
		res.weapons = guns.Select(name => Scenes.Animated(Scenes.Obj(name, games, false), "idle", "draw", "reload", "shoot1", "shootfast", "pullpin", "throw", "deploy")).ToArray();
		// No map prefabs: the array is empty, not null.
		res.maps = new GameObject[0];
		foreach (GameObject gun in res.weapons)
		{
			gun.AddComponent<SniperAnim>();
		}
		// Sound controllers go only on the guns they are named for: indices 0 to 3 and 7
		// (v_trg42).
		Scenes.Clips(res.weapons[0].AddComponent<Mg3SoundController>());
		Scenes.Clips(res.weapons[1].AddComponent<Spas12ex2SoundController>());
		Scenes.Clips(res.weapons[2].AddComponent<SfgunSoundController>());
		Scenes.Clips(res.weapons[3].AddComponent<QbarrelSoundController>());
		Scenes.Clips(res.weapons[7].AddComponent<Trg42SoundController>());
		Scenes.Obj("GamePlay").AddComponent<GamePlayR>();
		// At (6, 0, 5) the ground distance to Games at the origin is √61 ≈ 7.8. That is inside
		// GangsterQ's default sightRange of 10 but outside its attackRange of 3.
		GameObject gangster = Scenes.Animated(Scenes.Obj("Gangster"), "run", "walk", "idle", "knife");
		gangster.transform.position = new Vector3(6f, 0f, 5f);
		// Added before GangsterKnifeQ, whose base Awake looks the agent up with GetComponent.
		gangster.AddComponent<NavMeshAgent>();
		gangster.AddComponent<GangsterKnifeQ>();

		// A second root, holding the play scene's UI.
		GameObject root = Scenes.Obj("UI Root");
		PlayUI play = root.AddComponent<PlayUI>();
		// HUD starts hidden; PlayUI.ShowPlay(true) shows it and sets the state to Start.
		play.hud = Scenes.Buttons(Scenes.Obj("HUD", root, false), "Pause");
		GameObject qPause = Scenes.Buttons(Scenes.Obj("QPause", root), "Resume", "Exit", "More", "FreeCoins", "Game1");
		qPause.AddComponent<UIPanel>();
		PauseUI pause = root.AddComponent<PauseUI>();
		pause.qPause = qPause;
		pause.ts = qPause.AddComponent<TweenScale>();
		pause.sensitivity = Scenes.Slider("Sensitivity", qPause);
		// Points the slider's onChange at PauseUI's handler, so changes the slider reports reach
		// PauseUI.
		pause.sensitivity.onChange = pause.SensitivityChange;
		pause.sensitivityValue = Scenes.Label("SensitivityValue", qPause);
		pause.smoothSpeedSlider = Scenes.Slider("SmoothSpeed", qPause);
		pause.smoothSpeedSlider.onChange = pause.SmoothSpeedChange;
		pause.smoothSpeedLabel = Scenes.Label("SmoothSpeedValue", qPause);
		// Another slider named Progress sits under QOver; Host.Find tells them apart only by which
		// one is active.
		pause.slider = Scenes.Slider("Progress", qPause);

		GameObject qOver = Scenes.Buttons(Scenes.Obj("QOver", root), "FreeCoins", "Game1");
		Scenes.Buttons(Scenes.Obj("bottom", qOver), "ShareBtn", "RateBtn", "MoreBtn", "RankBtn");
		OverUI over = root.AddComponent<OverUI>();
		// Buttons returns qOver itself, so over.qOver is the QOver panel, now holding the restart
		// and menu buttons too.
		over.qOver = Scenes.Buttons(qOver, "RestartBtn", "MenuBtn");
		over.nextLevelBtn = Scenes.Button("NextLevelBtn", qOver);
		over.kills = Scenes.Label("Kills", qOver);
		over.headShots = Scenes.Label("HeadShots", qOver);
		over.time = Scenes.Label("Time", qOver);
		over.reward = Scenes.Label("Reward", qOver);
		over.result = Scenes.Label("Result", qOver);
		over.mode = Scenes.Label("Mode", qOver);
		over.levelObj = Scenes.Obj("Level", qOver);
		over.level = Scenes.Label("LevelLabel", over.levelObj);
		over.starBg = Scenes.Obj("StarBg", qOver);
		// The stars are kept in order, Star1 first.
		over.stars = new GameObject[] { Scenes.Obj("Star1", qOver), Scenes.Obj("Star2", qOver), Scenes.Obj("Star3", qOver) };
		over.slider = Scenes.Slider("Progress", qOver);
		// The win and lose banners start hidden; QDT.ShowResult turns on at most one of them.
		QDT qdt = root.AddComponent<QDT>();
		qdt.win = Scenes.Obj("Win", root, false);
		qdt.lose = Scenes.Obj("Lose", root, false);
	}

	private static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		// With no parent, parent?.transform is null, which makes the object top-level.
		g.transform.parent = parent?.transform;
		// Applied after parenting.
		g.SetActive(active);
		return g;
	}

	/// <summary>A button carries BtnClick, as the NGUI buttons of the scenes do.</summary>
	private static GameObject Button(string name, GameObject parent)
	{
		GameObject g = Scenes.Obj(name, parent);
		// BtnClick marks the object as a button.
		g.AddComponent<BtnClick>();
		return g;
	}

	private static GameObject Buttons(GameObject parent, params string[] names)
	{
		foreach (string name in names)
		{
			Scenes.Button(name, parent);
		}
		// Returns the parent, not a button, so calls can be nested as at the menu and store
		// panels.
		return parent;
	}

	private static UILabel Label(string name, GameObject parent)
	{
		return Scenes.Obj(name, parent).AddComponent<UILabel>();
	}

	private static UISlider Slider(string name, GameObject parent)
	{
		return Scenes.Obj(name, parent).AddComponent<UISlider>();
	}

	private static GameObject Animated(GameObject g, params string[] clips)
	{
		Animation animation = g.AddComponent<Animation>();
		foreach (string clip in clips)
		{
			// Every clip gets the same length and is stored under its given name.
			animation.AddClip(new AnimationClip(Scenes.AnimationLength), clip);
		}
		return g;
	}

	/// <summary>Each AudioClip field gets a clip of its name; each AudioClip[] field four, named as its elements.</summary>
	private static void Clips(Component c)
	{
		// GetFields() with no flags returns only public fields, so non-public audio fields stay
		// unset.
		foreach (FieldInfo field in c.GetType().GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(c, new AudioClip(field.Name, Scenes.ClipLength));
			}
			else if (field.FieldType == typeof(AudioClip[]))
			{
				// A field named x gets four clips, named x[0] to x[3].
				field.SetValue(c, Enumerable.Range(0, 4).Select(i => new AudioClip(field.Name + "[" + i + "]", Scenes.ClipLength)).ToArray());
			}
		}
	}

	private static void Set(object target, string field, object value)
	{
		// Finds only a non-public instance field declared on the target's own type. A public field
		// or a name that matches nothing gives no FieldInfo.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
