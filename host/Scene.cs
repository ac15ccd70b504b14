// The engine's part of loading the game's one scene: builds it in code under an inactive root with the
// fields the scene would set, activates it, and plays it frame by frame, with taps as a finger gives them.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds what Build and the commands share. Build fills root, input and the per-menu slot counts.
/// Every later command searches under root and uses input's cameras to aim its touches and read the
/// screen.
/// </summary>
public class Scene
{
	/// <summary>
	/// Buttons go on layer 8, and the input manager's layermask is built from the same constant (1
	/// &lt;&lt; 8 = 256), so changing this value keeps the two in step.
	/// </summary>
	const int InputLayer = 8;
	/// <summary>
	/// Driving controls sit on layer 12, outside the input manager's layermask, which holds only
	/// layer 8.
	/// </summary>
	const int DrivingLayer = 12;

	/// <summary>
	/// Stays inactive for the whole of Build. Start activates it only after Serialize has filled
	/// the unset collections.
	/// </summary>
	GameObject root;
	/// <summary>
	/// The menu whose position and slot count Place uses. Menu sets it as it creates each menu, and
	/// Build reassigns it before each section, so an element built while it holds the wrong value
	/// lands in another menu's grid.
	/// </summary>
	GameObject menu;
	/// <summary>
	/// Slots Place has used so far, counted per menu object; a menu missing from the dictionary
	/// starts at slot 0.
	/// </summary>
	Dictionary<GameObject, int> slots = new Dictionary<GameObject, int>();
	/// <summary>
	/// Set in Build; Seeing tries its cameras, in their order, before the main camera.
	/// </summary>
	KleszczInputManager input;

	/// <summary>
	/// Loads the scene: a fresh engine, the objects, one frame, the remote settings request, then a second
	/// of play. settingsUrl, when given, is the remote settings address (ResourcesManager's url).
	/// </summary>
	public static Scene Start(string settingsUrl = null)
	{
		EngineLoop.Reset();
		Scene scene = new Scene();
		scene.Build(settingsUrl);
		// Must run while root is still inactive: activating it wakes the scripts, and they would
		// meet null arrays and lists if this came later.
		Serialize(scene.root);
		scene.root.SetActive(true);
		// The first frame runs before the request wait, so anything the woken scripts start in
		// that frame has begun by the time WaitForRequests is reached.
		EngineLoop.Step();
		EngineLoop.WaitForRequests(5f);
		EngineLoop.RunSeconds(1f);
		return scene;
	}

	/// <summary>
	/// What the engine's loader gives every script: the public and [SerializeField] arrays, lists and
	/// serializable classes that the scene leaves unset are empty, not null.
	/// </summary>
	static void Serialize(GameObject root)
	{
		// Passing true includes inactive children, since the offer window, the pop-ups and the buy
		// panel are built inactive and their scripts wake later with the same needs. The inner
		// loop climbs each script's class chain up to MonoBehaviour, and DeclaredOnly reads each
		// class's own fields once, so the private fields of base classes are covered too.
		foreach (MonoBehaviour script in root.GetComponentsInChildren<MonoBehaviour>(true))
			for (System.Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
				{
					System.Type t = field.FieldType;
					// A value-type field boxes to a non-null object, so only unset reference
					// fields get past this check. A private field counts only when it carries
					// [SerializeField].
					if (field.GetValue(script) != null || (!field.IsPublic && !field.IsDefined(typeof(SerializeField), false)))
						continue;
					// Example: an unset public GameObject[] becomes a GameObject[0], and an unset
					// List<Level> becomes a new empty list. A UnityEngine.Object reference, or a
					// class without a parameterless constructor, is left null.
					if (t.IsArray)
						field.SetValue(script, Array.CreateInstance(t.GetElementType(), 0));
					else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
						field.SetValue(script, Activator.CreateInstance(t));
					else if (t.IsDefined(typeof(SerializableAttribute), false) && !t.IsSubclassOf(typeof(UnityEngine.Object)) && t.GetConstructor(System.Type.EmptyTypes) != null)
						field.SetValue(script, Activator.CreateInstance(t));
				}
	}

	#region Commands

	/// <summary>
	/// The active object of that name (the last one built when names repeat).
	/// </summary>
	public GameObject Find(string name)
	{
		// GetComponentsInChildren skips inactive objects by default. The loop does not stop at a
		// match, so a later object with the same name replaces an earlier one.
		GameObject found = null;
		foreach (Transform t in root.GetComponentsInChildren<Transform>())
			if (t.gameObject.name == name)
				found = t.gameObject;
		// The message reaches the player through the command loop's catch, as a line that starts
		// with "!".
		if (found == null)
			throw new ArgumentException("no active object named " + name);
		return found;
	}

	public void Tap(string name)
	{
		// Began and Ended come on separate frames at the same point. Three more frames then let
		// the game answer before the next command is read.
		Vector2 at = ScreenPoint(Find(name));
		Finger(at, TouchPhase.Began);
		Finger(at, TouchPhase.Ended);
		EngineLoop.RunFrames(3);
	}

	public void Hold(string name, float seconds)
	{
		Vector2 at = ScreenPoint(Find(name));
		Finger(at, TouchPhase.Began);
		// One Stationary frame is sent per FrameStep of held time while t < seconds. A hold of
		// zero or fewer seconds sends none and acts like Tap.
		for (float t = 0; t < seconds; t += EngineLoop.FrameStep)
			Finger(at, TouchPhase.Stationary);
		Finger(at, TouchPhase.Ended);
		EngineLoop.RunFrames(3);
	}

	/// <summary>
	/// A finger down on the object, moved dx screen pixels sideways over a few frames, then lifted.
	/// </summary>
	public void Swipe(string name, float dx)
	{
		Vector2 at = ScreenPoint(Find(name));
		Finger(at, TouchPhase.Began);
		// Example: dx = 100 moves the finger to +20, +40, +60, +80 and +100 pixels over five Moved
		// frames. Ended comes at +100, where the last Moved frame already put it. A negative dx
		// swipes left.
		for (int i = 1; i <= 5; i++)
			Finger(at + new Vector2(dx * i / 5f, 0f), TouchPhase.Moved);
		Finger(at + new Vector2(dx, 0f), TouchPhase.Ended);
		EngineLoop.RunFrames(3);
	}

	/// <summary>
	/// The device tilted sideways: x from -1 (full left) to 1 (full right), kept until the next tilt.
	/// </summary>
	public void Tilt(float x)
	{
		// The reading keeps a length of 1: x = 0.6 gives z = -sqrt(1 - 0.36) = -0.8. Outside -1..1
		// the argument of the square root is negative and Math.Sqrt returns NaN.
		Input.SetAcceleration(new Vector3(x, 0f, -(float)Math.Sqrt(1f - x * x)));
		EngineLoop.RunFrames(3);
	}

	public void Wait(float seconds)
	{
		// Pending requests are waited on before the timed play, the same order Start uses.
		EngineLoop.WaitForRequests(5f);
		EngineLoop.RunSeconds(seconds);
	}

	/// <summary>
	/// Types on the on-screen keyboard that the game opened.
	/// </summary>
	public void Type(string text)
	{
		// HostType reports false when the game has no keyboard open. In that case no frames run,
		// and the command fails with this message.
		if (!TouchScreenKeyboard.HostType(text))
			throw new InvalidOperationException("no keyboard is open");
		EngineLoop.RunFrames(3);
	}

	/// <summary>
	/// The texts of the active TextMeshes that a camera of the input manager (or the main camera) sees,
	/// top to bottom and left to right, each with its object's name.
	/// </summary>
	public List<string> Screen()
	{
		List<KeyValuePair<Vector3, string>> seen = new List<KeyValuePair<Vector3, string>>();
		HashSet<string> shown = new HashSet<string>();
		// Only active TextMeshes are read, so the inactive pop-ups, the buy panel and a closed
		// offer window add no lines.
		foreach (TextMesh text in root.GetComponentsInChildren<TextMesh>())
		{
			Camera camera = Seeing(text.gameObject);
			// Blank texts are left out, so labels built with empty text, such as the cash and
			// price labels, appear only once a script sets them. Tap still reaches them by name,
			// because ScreenPoint does not look at the text.
			if (camera == null || text.text.Trim().Length == 0)
				continue;
			Vector3 p = camera.WorldToScreenPoint(text.transform.position);
			// TextPrint copies its label onto a child; the player reads one text there.
			string key = Mathf.RoundToInt(p.x) + "," + Mathf.RoundToInt(p.y) + ":" + text.text;
			// Rounding to whole pixels gives two copies of one text at nearly the same point the
			// same key. HashSet.Add then returns false for the second copy, and it is dropped.
			if (shown.Add(key))
				seen.Add(new KeyValuePair<Vector3, string>(p, text.text + "   [" + Named(text.gameObject) + "]"));
		}
		// Rows are grouped by rounded y, top first, because screen y grows upward; within a row,
		// entries go left to right. Example: y 300.4 and 299.6 both round to 300 and are ordered
		// by x, while 300.4 against 298 puts 300.4 first.
		seen.Sort((a, b) => Mathf.RoundToInt(a.Key.y) != Mathf.RoundToInt(b.Key.y) ? b.Key.y.CompareTo(a.Key.y) : a.Key.x.CompareTo(b.Key.x));
		return seen.ConvertAll(s => s.Value);
	}

	/// <summary>
	/// For such a copy it reports the parent's name, which is the name Find and Tap accept for that
	/// element.
	/// </summary>
	static string Named(GameObject go)
	{
		// TextPrint's copy of a label is an unnamed child.
		return go.name == "New Game Object" ? go.transform.parent.name : go.name;
	}

	Camera Seeing(GameObject go)
	{
		// The notifications' camera comes before the main one, as Build orders input.cameras, so
		// an element that both see is credited to the first. Camera.main, the camera tagged
		// MainCamera, is added last.
		List<Camera> cameras = new List<Camera>(input.cameras);
		cameras.Add(Camera.main);
		foreach (Camera camera in cameras)
		{
			// A camera whose object is inactive stays in the list but is passed over.
			if (!camera.gameObject.activeInHierarchy)
				continue;
			Vector3 v = camera.WorldToViewportPoint(go.transform.position);
			// In view means in front of the camera by less than 50 units and inside the viewport's
			// 0..1 square. Place sets elements 10 units ahead of their menu, which passes the
			// depth test for a camera standing at that menu.
			if (v.z > 0 && v.z < 50 && v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1)
				return camera;
		}
		return null;
	}

	Vector2 ScreenPoint(GameObject go)
	{
		// Uses the same camera choice as Screen, so every element Screen lists can be aimed at. A
		// name that no camera sees fails here with "is not on the screen".
		Camera camera = Seeing(go);
		if (camera == null)
			throw new InvalidOperationException(go.name + " is not on the screen");
		Vector3 p = camera.WorldToScreenPoint(go.transform.position);
		return new Vector2(p.x, p.y);
	}

	static void Finger(Vector2 at, TouchPhase phase)
	{
		// One touch, finger 0, replaces the previous touches, and each call is a frame of its own.
		Input.SetTouches(new Touch(0, at, phase));
		EngineLoop.Step();
	}

	#endregion

	#region Building

	GameObject Obj(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		// Passing false keeps the local position, rotation and scale at their defaults, so the new
		// object sits at the parent's origin until something moves it.
		go.transform.SetParent(parent.transform, false);
		return go;
	}

	T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	T Add<T>(string name, GameObject parent) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// A screen element at the next free place of the menu being built, ten units in front of its camera.
	/// </summary>
	GameObject Place(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent);
		int k;
		// TryGetValue leaves k at 0 for a menu's first element. The count is kept per menu, not
		// per parent, so labels under a button or a pop-up still take places in that menu's grid.
		slots.TryGetValue(menu, out k);
		slots[menu] = k + 1;
		// The grid has seven columns 2.5 apart, from x -7.5 to 7.5, and rows 1.2 apart from y 4.5
		// downward, all 10 units ahead of the menu's position. Example: k = 9 is column 2, row 1,
		// so x = -2.5 and y = 3.3.
		go.transform.position = menu.transform.position + new Vector3(-7.5f + 2.5f * (k % 7), 4.5f - 1.2f * (k / 7), 10f);
		Vector3 parentScale = parent.transform.lossyScale;
		// Dividing by the parent's lossy scale gives every placed element the same world size, 2
		// by 1 by 0.2, whatever its parent's scale.
		go.transform.localScale = new Vector3(2f / parentScale.x, 1f / parentScale.y, 0.2f / parentScale.z);
		return go;
	}

	TextMesh Label(string name, GameObject parent, string text)
	{
		TextMesh mesh = Add<TextMesh>(Place(name, parent));
		mesh.text = text;
		return mesh;
	}

	/// <summary>
	/// A labelled button on the input layer; Touchable brings its BoxCollider.
	/// </summary>
	T Button<T>(string name, GameObject parent, string text) where T : Component
	{
		TextMesh label = Label(name, parent, text);
		// Only the label's own object goes on the input layer; labels made as its children keep
		// the default layer.
		label.gameObject.layer = InputLayer;
		return Add<T>(label.gameObject);
	}

	/// <summary>
	/// A driving control on TouchSteering's layer, tagged as TouchSteering reads it.
	/// </summary>
	GameObject Control(string name, GameObject parent, string tag, Vector3 at, Vector3 scale)
	{
		GameObject go = Obj(name, parent);
		// Unlike Place, Control takes an explicit offset from the menu and sets localScale as
		// given, with no correction for the parent's scale.
		go.transform.position = menu.transform.position + at;
		go.transform.localScale = scale;
		go.layer = DrivingLayer;
		go.tag = tag;
		Add<BoxCollider>(go);
		Add<MeshRenderer>(go);
		return go;
	}

	/// <summary>
	/// A menu: its camera place (CameraMenuParametrs) and the panel that shows and hides with it.
	/// </summary>
	GameObject Menu(string name, int id, out CameraMenuParametrs parametrs)
	{
		// Sets the shared menu field as a side effect. After the last call it points at the
		// gameplay view, which is why Build reassigns it before the main menu.
		menu = Obj(name, root);
		// Menus stand 100 units apart on x: the main menu at 100, the start menu at 200, up to the
		// gameplay view at 900.
		menu.transform.position = new Vector3(100f * id, 0f, 0f);
		parametrs = Add<CameraMenuParametrs>(menu);
		parametrs.id = id;
		GameObject panel = Obj(name + " Panel", menu);
		Add<ShowHideInMenu>(panel);
		return panel;
	}

	T Back<T>(GameObject panel) where T : MenuButton
	{
		// Example: a panel named "Start Menu Panel" gives a button named "Start Back".
		return Button<T>(panel.name.Replace(" Menu Panel", "") + " Back", panel, "BACK");
	}

	void Build(string settingsUrl)
	{
		root = new GameObject("Scene");
		// Inactive from the start: components added beneath it do not wake until Start activates
		// root, so every field set below is in place first.
		root.SetActive(false);

		// Managers, ResourcesManager first so every tunable exists before the others wake.
		ResourcesManager resources = Add<ResourcesManager>("ResourcesManager", root);
		// With no url given, the component keeps its own field value.
		if (settingsUrl != null)
			resources.url = settingsUrl;
		Add<EventDispatcherMainMenu>("EventDispatcherMainMenu", root);
		SoundManager sound = Add<SoundManager>("SoundManager", root);
		sound.music = Add<AudioSource>("Music", sound.gameObject);
		sound.checkpoint = Add<AudioSource>("Checkpoint", sound.gameObject);
		ColorManager colors = Add<ColorManager>("ColorManager", root);
		colors.activeBorderColor = Color.white;
		colors.inactiveBorderColor = new Color(0.3f, 0.3f, 0.3f, 1f);
		colors.Ambient = new Color(0.5f, 0.5f, 0.5f, 1f);
		Add<GameManager>("GameManager", root);
		Add<LeaderBoards>("LeaderBoards", root);
		PerformaceCheck performance = Add<PerformaceCheck>("PerformaceCheck", root);
		performance.details = new[] { Obj("Details", root) };
		EasterManager easter = Add<EasterManager>("EasterManager", root);
		easter.egg = Obj("Easter Egg", easter.gameObject);
		BloonOnCameraMove bloom = Add<BloonOnCameraMove>("BloonOnCameraMove", root);
		bloom.Vinete_Gameplay = Obj("Vinete Gameplay", bloom.gameObject);
		Add<MeshRenderer>(bloom.Vinete_Gameplay);
		Add<ChangeIntensityToMax>(bloom.Vinete_Gameplay).tint = true;
		bloom.Vinete_MainMenu = Obj("Vinete MainMenu", bloom.gameObject);
		Add<CarMain>("CarMain", root);
		Add<AccleSteering>("AccleSteering", root);
		Add<SpecialOffersManager>("SpecialOffersManager", root);
		Add<ShopController>("ShopController", root);
		Add<MoreGamesController>("MoreGamesController", root);
		TiresManager tires = Add<TiresManager>("TiresManager", root);
		tires.particles = Add<ParticleAnimator>(tires.gameObject);
		tires.normalSmokeColor = Color.white;
		tires.secondNormalSmokeColor = new Color(0.8f, 0.8f, 0.8f, 1f);
		tires.flameSmokeColor = Color.red;
		LevelsManager levels = BuildLevels();

		// The cameras: the main one, moved by CameraManager to each menu, and the notifications' own.
		GameObject cameraObject = Obj("Main Camera", root);
		// The tag is what makes this camera Camera.main, which Seeing tries last.
		cameraObject.tag = "MainCamera";
		Camera camera = Add<Camera>(cameraObject);
		input = Add<KleszczInputManager>(cameraObject);
		input.layermask = 1 << InputLayer;
		ExtraNotification notification = Add<ExtraNotification>("ExtraNotification", root);
		// Far below the menus, which all stand at y 0, so the notifications' camera and its
		// windows stay apart from them.
		notification.transform.position = new Vector3(0f, -1000f, 0f);
		// The order matters to Seeing, which tries this camera first. BuildSummary also takes
		// cameras[0]'s object as the place of the photo window.
		input.cameras = new[] { Add<Camera>(notification.gameObject), camera };
		CameraManager cameras = Add<CameraManager>("CameraManager", root);

		// Built before the menus because the main menu's offer points at the fourth car.
		CarsContainer cars = BuildCars();

		CameraMenuParametrs mainMenu, startMenu, garage, store, tutorial, summary, options, tip, gameplay;
		GameObject mainPanel = Menu("Main Menu", 1, out mainMenu);
		GameObject startPanel = Menu("Start Menu", 2, out startMenu);
		GameObject garagePanel = Menu("Garage Menu", 3, out garage);
		GameObject storePanel = Menu("Store Menu", 4, out store);
		GameObject tutorialPanel = Menu("Tutorial Menu", 5, out tutorial);
		GameObject summaryPanel = Menu("Summary Menu", 6, out summary);
		GameObject optionsPanel = Menu("Options Menu", 7, out options);
		GameObject tipPanel = Menu("Tip Menu", 8, out tip);
		// Its panel is not used; BuildGameplay puts the HUD under the menu object itself.
		Menu("Gameplay View", 9, out gameplay);
		gameplay.gameplay_camera = true;
		cameras.main_menu_home = mainMenu;

		MainMenuManager menus = Add<MainMenuManager>("MainMenuManager", root);
		menus.MainMenu = mainMenu;
		menus.StartMenu = startMenu;
		menus.Garage = garage;
		menus.Store = store;
		menus.Tutorial = tutorial;
		menus.SummaryScreen = summary;

		// Main menu.
		menu = mainMenu.gameObject;
		Add<TextPrint>(Label("Title", mainPanel, "DRIFT").gameObject);
		Button<ChangeCameraMenu>("Play", mainPanel, "PLAY").menu = startMenu;
		Button<ChangeCameraMenu>("Garage", mainPanel, "GARAGE").menu = garage;
		Button<ChangeCameraMenu>("Store", mainPanel, "STORE").menu = store;
		Button<GoToOptions>("Options", mainPanel, "OPTIONS").menu = options;
		Button<SwitchLightsInMenu>("Lights", mainPanel, "LIGHTS");
		Cash(mainPanel, "Cash");
		Add<TotalScoreText>(Label("Total Score", mainPanel, "0").gameObject);
		Button<GoToAchievements>("Achievements", mainPanel, "ACHIEVEMENTS");
		Button<GoToLeaderboards>("Leaderboards", mainPanel, "LEADERBOARDS");
		Button<GoToFreeMoto>("Free Moto", mainPanel, "FREE MOTO");
		Add<ShowOnSpecifiedPlatform>(Label("Rate Android", mainPanel, "RATE US ON GOOGLE PLAY").gameObject).type = ShowOnSpecifiedPlatform.PlatformType.ANDROID;
		Add<ShowOnSpecifiedPlatform>(Label("Rate iOS", mainPanel, "RATE US ON THE APP STORE").gameObject).type = ShowOnSpecifiedPlatform.PlatformType.IOS;
		ShowOffer offer = Button<ShowOffer>("Offer", mainPanel, "TRUCK -50%");
		// cars[3] is the truck from BuildCars.
		offer.item = cars.cars[3];
		TimeCounter counter = Add<TimeCounter>(offer.gameObject);
		counter.hours = Label("Offer Hours", mainPanel, "00");
		counter.minutes = Label("Offer Minutes", mainPanel, "00");
		counter.seconds = Label("Offer Seconds", mainPanel, "00");
		// Setting Transform.parent keeps each label's world position, so the three labels stay at
		// their grid places but move and hide with the offer button.
		counter.hours.transform.parent = counter.minutes.transform.parent = counter.seconds.transform.parent = offer.transform;
		// Anchored to the main menu, which shows the offer again each time it opens, so the offer checks its sale then.
		ShowHideInMenu offerAnchor = Add<ShowHideInMenu>("Offer Anchor", mainPanel);
		offerAnchor.transform.position = offer.transform.position;
		offerAnchor.transform.localScale = offer.transform.localScale;
		offerAnchor.ObjectsToAnchor = new[] { offer.gameObject };
		ShowBonus bonus = Add<ShowBonus>("Bonus", mainPanel);
		bonus.objects_to_show_on_bonus = new[] { Label("Bonus On", bonus.gameObject, "BONUS +30%").gameObject };
		bonus.objects_to_hide_on_bonus = new[] { Label("Bonus Off", bonus.gameObject, "GET BONUS").gameObject };
		MoreGames(mainPanel);
		Add<CarAttractor>("Car Attractor", mainPanel);

		// The offer window, in front of the notifications' camera.
		menu = notification.gameObject;
		ExtraNotificationWindow offerWindow = Add<ExtraNotificationWindow>("Offer Window", notification.gameObject);
		Label("Offer Text", offerWindow.gameObject, "TRUCK ON SALE: HALF PRICE");
		Button<ChangeCameraMenu>("Offer Garage", offerWindow.gameObject, "TO THE GARAGE").menu = garage;
		// Built inactive, so Screen and Find skip it until the game shows it.
		offerWindow.gameObject.SetActive(false);
		notification.offer = offerWindow;

		// Choosing a level.
		menu = startMenu.gameObject;
		Mode("Drift Burner", startPanel, LevelType.DriftBurner);
		Mode("Drift Parking", startPanel, LevelType.DriftParking);
		Mode("Drift Track", startPanel, LevelType.Track);
		ModeSwap swap = Button<ModeSwap>("Game Mode", startPanel, "TIME ATTACK");
		swap.modesStrings = new[] { "TIME ATTACK", "FREE RIDE" };
		Add<TextSwap>(swap.gameObject);
		// The tutorial season is skipped. Seasons 1 and 2 give three tiles each and season 3 gives
		// none, so the start menu gets six tiles.
		foreach (Season season in levels.seasons)
			if (!season.tutorial)
				foreach (Level level in season.levels)
					Tile(startPanel, level);
		Button<RunTip>("Start", startPanel, "START").TipCamera = tip;
		Back<ChangeCameraMenu>(startPanel).back = true;

		menu = tip.gameObject;
		SlideShow tips = Add<SlideShow>("Tips", tipPanel);
		tips.SlideShowObjects = new[] { Label("Tip Text", tips.gameObject, "TIP: DRIFT LONGER FOR MORE POINTS").gameObject, Label("Tip Text 2", tips.gameObject, "TIP: BULLET TIME SLOWS THE CLOCK").gameObject };
		Button<GameplayButton>("Tip Go", tipPanel, "GO").type = GameplayButtonType.PLAY_AND_TUTORIAL;

		menu = tutorial.gameObject;
		Label("Tutorial Text", tutorialPanel, "HOLD GAS, TAP BRAKE TO DRIFT");
		Button<GameplayButton>("Tutorial Play", tutorialPanel, "PLAY").type = GameplayButtonType.PLAY;
		Button<GameplayButton>("Tutorial Skip", tutorialPanel, "DON'T SHOW AGAIN").type = GameplayButtonType.DONTSHOW;

		// Built before the summary, which links its continue menu controller into the returned
		// manager.
		GameplayManager manager = BuildGameplay(gameplay, summary);
		BuildSummary(summaryPanel, summary, mainMenu, manager);
		BuildGarage(garagePanel, garage);
		BuildStore(storePanel, store);
		BuildOptions(optionsPanel, options);
	}

	TextMesh Cash(GameObject panel, string name)
	{
		// Empty text, so Screen lists it only once a script writes the amount.
		TextMesh label = Label(name, panel, "");
		Cash_or_Bullet_Text cash = Add<Cash_or_Bullet_Text>(label.gameObject);
		cash.type = ItemAmountType.money;
		cash.prefix = "CASH:";
		cash.print_icon = false;
		return label;
	}

	void MoreGames(GameObject panel)
	{
		MoreGamesFunkyButton more = Add<MoreGamesFunkyButton>("More Games", panel);
		more.button = Button<ButtonWithDelegate>("More Games Button", more.gameObject, "MORE GAMES");
		more.T = more.button.transform;
		more.NewGameObject = Obj("New Game Icon", more.button.gameObject);
		Add<MeshRenderer>(more.NewGameObject);
		// NewGameObjects and MoreGamesObjects are appended to during Build, before Serialize runs,
		// so these lists must already exist on the component when it is added.
		more.NewGameObjects.Add(more.NewGameObject.transform);
		more.MoreGamesObjects.Add(Label("More Games Text", more.button.gameObject, "MORE GAMES").transform);
		more.StateGoal = MoreGamesFunkyButton.State.MOREGAMES;
	}

	void Mode(string name, GameObject panel, LevelType type)
	{
		ModeChoose mode = Button<ModeChoose>(name, panel, name.ToUpper());
		mode.type = type;
		// The icon is made by Obj, not placed, so it sits at the button's own origin and takes no
		// slot.
		Add<TextMesh>(Obj(name + " Icon", mode.gameObject)).text = "*";
		Add<TextPrint>(mode.gameObject);
	}

	void Tile(GameObject panel, Level level)
	{
		// Example: season 1's first level, whose id is 0, gives "Level 1-1". The tile's children
		// are named from it, such as "Level 1-1 Locker".
		string name = "Level " + level.season.id + "-" + (level.id + 1);
		GameObject tile = Place(name, panel);
		// The tile goes on the input layer but has no TextMesh of its own. Its children are made
		// by Obj, so they all sit at the tile's origin, and a tap on "Level 1-1" hits the same
		// point as its number.
		tile.layer = InputLayer;
		ChooseLevel choose = Add<ChooseLevel>(tile);
		choose.level = level;
		choose.number = Add<TextMesh>(name + " Number", tile);
		choose.locker = Add<TextMesh>(name + " Locker", tile).gameObject;
		choose.locker.GetComponent<TextMesh>().text = "LOCKED";
		choose.wip = Add<TextMesh>(name + " Soon", tile).gameObject;
		choose.wip.GetComponent<TextMesh>().text = "SOON";
		choose.border = Add<Border>(name + " Border", tile);
		Add<MeshRenderer>(choose.border.gameObject);
		choose.leaderBoardText = Add<LeaderBoardText>(name + " Best", tile);
		Add<TextMesh>(choose.leaderBoardText.gameObject);
		Add<DelegateButton>(tile).ObjectWith_IDelegateForButton = tile;
	}

	/// <summary>
	/// A tutorial season with the tutorial level, two seasons of three levels, and a last one still to come.
	/// </summary>
	LevelsManager BuildLevels()
	{
		LevelsManager levels = Add<LevelsManager>("LevelsManager", root);
		LevelType[] types = { LevelType.DriftBurner, LevelType.DriftParking, LevelType.Track };
		for (int s = 0; s < 4; s++)
		{
			Season season = Add<Season>("Season " + s, levels.gameObject);
			season.id = s;
			season.tutorial = s == 0;
			season.season_name = s == 0 ? "TUTORIAL" : "SEASON " + s;
			season.EasterEggAnchor0 = new[] { Obj("Season " + s + " Egg Anchor", season.gameObject).transform };
			// Levels per season: 1 for the tutorial (s = 0), 0 for the last season (s = 3), 3
			// otherwise. Example: season 2, level 1 gets types[1], DriftParking.
			int count = s == 0 ? 1 : s == 3 ? 0 : 3;
			for (int l = 0; l < count; l++)
			{
				Level level = Add<Level>("Season " + s + " Level " + l, season.gameObject);
				level.id = l;
				level.type = s == 0 ? LevelType.Tutorial : types[l];
				level.startPoint = Obj("Start Point", level.gameObject).transform;
				level.season = season;
				// season.levels and levels.seasons are appended to during Build, before Serialize,
				// so both lists must already exist on their components.
				season.levels.Add(level);
				if (s == 0)
					levels.tutorial = level;
			}
			levels.seasons.Add(season);
		}
		return levels;
	}

	/// <summary>
	/// Four cars, each with its parts; the fourth is the truck. The rims and their colours are shared.
	/// </summary>
	CarsContainer BuildCars()
	{
		CarsContainer container = Add<CarsContainer>("CarsContainer", root);
		string[] names = { "Coupe", "Sedan", "Roadster", "Truck" };
		int[] prices = { 0, 15000, 30000, 60000 };
		for (int i = 0; i < names.Length; i++)
		{
			GameObject body = Obj(names[i], container.gameObject);
			// Every body waits at y -100, below the menus.
			body.transform.position = new Vector3(0f, -100f, 0f);
			// Car is made with new rather than as a component. Its id_prefs and id_menu share the
			// loop index, so the truck is 3 in both.
			Car car = new Car();
			car.id_prefs = car.id_menu = i;
			car.price = prices[i];
			car.default_item = i == 0;
			car.isBig = i == 3;
			car.car = Add<CarParametrs>(body);
			Add<CarControl>(body);
			Add<CarVisuals>(body);
			Add<Rigidbody>(body);
			GameObject paint = Obj(names[i] + " Paint", body);
			Add<MeshRenderer>(paint);
			ChangeCarpaint paints = Add<ChangeCarpaint>(body);
			paints.gfxObject_carpaint = new[] { paint };
			ChangeSpoiler spoilers = Add<ChangeSpoiler>(body);
			CarUpgrades upgrades = Add<CarUpgrades>(body);
			// Three of each part per car; item 0 is free and the default. Prices step by 500 for
			// paint (0, 500, 1000), by 800 for spoilers and by 1500 for upgrades.
			for (int k = 0; k < 3; k++)
			{
				paints.carPaints.Add(Item(new CarPaint(), k, 500 * k));
				// Each paint gets a material of its own, so one car's colours are separate from
				// another's.
				paints.carPaints[k].material = new Material();
				paints.carPaints[k].material.color = k == 0 ? Color.white : k == 1 ? Color.red : Color.black;
				spoilers.spoilers.Add(Item(new Spoiler(), k, 800 * k));
				spoilers.spoilers[k].spoiler = Obj(names[i] + " Spoiler " + k, body);
				upgrades.carUpgrades.Add(Item(new CarUpgrade(), k, 1500 * k));
				upgrades.carUpgrades[k].upgrade = Obj(names[i] + " Upgrade " + k, body);
			}
			CarSound carSound = Add<CarSound>(body);
			carSound.Engine01 = Add<AudioSource>("Engine01", body);
			carSound.Engine02 = Add<AudioSource>("Engine02", body);
			carSound.Slip01 = Add<AudioSource>("Slip01", body);
			carSound.Crash01 = Add<AudioSource>("Crash01", body);
			carSound.Burst = Add<AudioSource>("Burst", body);
			container.cars.Add(car);
		}

		RimsContainer rims = Add<RimsContainer>("RimsContainer", root);
		RimsColorContainer rimColors = Add<RimsColorContainer>("RimsColorContainer", root);
		List<GameObject> rimObjects = new List<GameObject>();
		// Rims and rim colours are made once for all cars. Rim prices run 0, 1000 and 2000; colour
		// prices run 0, 400 and 800.
		for (int k = 0; k < 3; k++)
		{
			Rim rim = Item(new Rim(), k, 1000 * k);
			rim.rim = Obj("Rim " + k, rims.gameObject);
			Add<MeshRenderer>(rim.rim);
			rimObjects.Add(rim.rim);
			rims.rims.Add(rim);
			RimColor color = Item(new RimColor(), k, 400 * k);
			color.material = new Material();
			color.material.color = k == 0 ? Color.white : k == 1 ? Color.black : Color.red;
			rimColors.rimColors.Add(color);
		}
		// The colour container gets all three rim objects, not one per car.
		rimColors.gfxObject_rims = rimObjects.ToArray();
		return container;
	}

	static T Item<T>(T item, int id, int price) where T : PlayerItem
	{
		// Both ids get the same index, and only index 0 becomes the default item.
		item.id_prefs = item.id_menu = id;
		item.price = price;
		item.default_item = id == 0;
		return item;
	}

	/// <summary>
	/// The ride's view: the HUD (GuiManager's object), the pause menu and the end panels.
	/// </summary>
	GameplayManager BuildGameplay(CameraMenuParametrs gameplay, CameraMenuParametrs summary)
	{
		menu = gameplay.gameObject;
		GameplayManager manager = Add<GameplayManager>("GameplayManager", root);
		manager.type = GameplayManager.GameplayMode.TIME_ATACK;

		GuiManager gui = Add<GuiManager>("Gui", gameplay.gameObject);
		// GameplayManager receives the Gui object itself, the same object the HUD elements are
		// built under.
		manager.Gui = gui.gameObject;
		GameObject hud = gui.gameObject;
		Button<GameplayButton>("Pause", hud, "PAUSE").type = GameplayButtonType.PAUSE;
		Timer timer = Add<Timer>(Place("Timer", hud));
		Add<MeshSpoot>(timer.gameObject);
		Add<MeshRenderer>(timer.gameObject);
		TimeTip timeTip = Add<TimeTip>(Place("Time Tip", hud));
		timeTip.cursors = new[] { Label("Time Tip Cursor", hud, "HURRY UP!").gameObject };
		// The screen-edge HUD: GUIPositionController, run in the editor too, is left facing the ride's
		// camera place one unit ahead; its elements are pinned to that place's view (a camera that does not
		// render), since the options switch the HUD on too, where the main camera stands elsewhere.
		Camera rideView = Add<Camera>(gameplay.gameObject);
		// Disabled, so it renders nothing and only lends its view to the HUD edges.
		rideView.enabled = false;
		GUIPositionController edges = Add<GUIPositionController>("Hud Edges", hud);
		edges.parent = gameplay.gameObject;
		edges.transform.rotation = Quaternion.LookRotation(Vector3.back);
		HudElementController cashEdge = Add<HudElementController>(Cash(edges.gameObject, "Ride Cash").gameObject);
		cashEdge.parentCamera = rideView;
		cashEdge.IsScreenAligned = true;
		cashEdge.AlignPosition = HudElementController.BorderPart.LeftTop;
		cashEdge.ScreenPositionOffset = new Vector3(0.1f, -0.05f, 0f);

		// Beside the HUD, not in it: it turns bullet time off when the ride is over and the HUD is hidden.
		Add<TimeControler>("TimeControler", root);
		TimeShiftButton shift = Button<TimeShiftButton>("Time Shift", hud, "BULLET TIME");
		shift.info = Label("Time Shift Info", hud, "BULLET TIME SLOWS THE CLOCK").gameObject;
		Add<TimeShiftText>(Label("Time Shift Text", hud, "").gameObject).prefix = true;
		TimeShiftSign sign = Add<TimeShiftSign>("Time Shift Sign", hud);
		// Both fills go through Place with the sign as their parent, so they take HUD grid slots
		// while hanging under the sign.
		sign.meshSpot = Add<MeshSpoot>(Place("Time Shift Fill", sign.gameObject));
		Add<MeshRenderer>(sign.meshSpot.gameObject);
		sign.meshSpotInvert = Add<MeshSpoot>(Place("Time Shift Fill Invert", sign.gameObject));
		Add<MeshRenderer>(sign.meshSpotInvert.gameObject);
		TimeLeftForTimeShift respawn = Add<TimeLeftForTimeShift>("Time Shift Refill", hud);
		respawn.min = Label("Refill Minutes", respawn.gameObject, "0");
		respawn.vibrator = Label("Refill Colon", respawn.gameObject, ":");
		respawn.sec = Label("Refill Seconds", respawn.gameObject, "00");
		Button<EatTime>("Eat Time", hud, "SPEND BULLET TIME");

		TouchSteering steering = Add<TouchSteering>("Controls", hud);
		// The pedal stands at (8, -3, 10) from the gameplay view with size 1.5 by 2. Its end
		// points are children, so their local units are measured in pedal heights.
		steering.gasPedal = Control("Gas Pedal", hud, "gasPedal", new Vector3(8f, -3f, 10f), new Vector3(1.5f, 2f, 0.2f)).transform;
		steering.gasMin = Obj("Gas Min", steering.gasPedal.gameObject).transform;
		// Local y -0.5 is the pedal's lower edge, which is 1 unit below its centre in world space
		// because the pedal is 2 high.
		steering.gasMin.localPosition = new Vector3(0f, -0.5f, 0f);
		steering.gasMax = Obj("Gas Max", steering.gasPedal.gameObject).transform;
		// Above the pedal's upper end, its top fifth gives full gas with the handbrake.
		steering.gasMax.localPosition = new Vector3(0f, 0.3f, 0f);
		steering.gasPedal_fingerPrint = Add<FingerPrint>("Gas Finger Print", hud);
		Add<MeshRenderer>(steering.gasPedal_fingerPrint.gameObject);
		Control("Reverse Or Brake", hud, "rdb", new Vector3(5.5f, -3.5f, 10f), new Vector3(1.5f, 1f, 0.2f));
		gui.RDB_Buttons = new[] { Label("RDB Reverse", hud, "REVERSE").gameObject, Label("RDB Brake", hud, "BRAKE").gameObject, Label("RDB Handbrake", hud, "HANDBRAKE").gameObject };
		steering.turnLeftButton = Control("Turn Left", hud, "turnLeft", new Vector3(-8f, -3.5f, 10f), new Vector3(1.5f, 1f, 0.2f)).transform;
		steering.turnRightButton = Control("Turn Right", hud, "turnRight", new Vector3(-5.5f, -3.5f, 10f), new Vector3(1.5f, 1f, 0.2f)).transform;
		steering.arrowControls = Control("Arrows", hud, "arrowControls", new Vector3(-1.5f, -3.5f, 10f), new Vector3(4f, 1f, 0.2f)).transform;
		steering.arrowMin = Obj("Arrow Min", steering.arrowControls.gameObject).transform;
		// Local x of -0.5 and 0.5 are the arrows' edges: the 4-wide control centred at x -1.5
		// spans x -3.5 to 0.5.
		steering.arrowMin.localPosition = new Vector3(-0.5f, 0f, 0f);
		steering.arrowMax = Obj("Arrow Max", steering.arrowControls.gameObject).transform;
		steering.arrowMax.localPosition = new Vector3(0.5f, 0f, 0f);
		steering.steeringWheel = Label("Steering Wheel", hud, "(O)").transform;
		TransformZero wheelRest = Add<TransformZero>(steering.steeringWheel.gameObject);
		// Records the wheel's placed local position and identity rotation as its rest pose.
		wheelRest.transformZero = false;
		wheelRest.localPosition = steering.steeringWheel.localPosition;
		wheelRest.localRotation = Quaternion.identity;
		steering.leftAccelPrint = Add<MeshRenderer>("Left Tilt Print", hud);
		steering.rightAccelPrint = Add<MeshRenderer>("Right Tilt Print", hud);
		steering.Objects_for_Button_Mode = new[] { steering.turnLeftButton.gameObject, steering.turnRightButton.gameObject, steering.arrowControls.gameObject };
		steering.Objects_for_Acceleration_Mode = new[] { steering.steeringWheel.gameObject, steering.leftAccelPrint.gameObject, steering.rightAccelPrint.gameObject };
		steering.extraTimeButton = Button<ExtraTimeButton>("Extra Time", hud, "EXTRA TIME");

		manager.TutorialTextInGameplay = Label("Gameplay Tutorial Text", gameplay.gameObject, "DRIFT THROUGH THE ZONE").gameObject;
		// The pause menu and the two end panels are plain objects under the view, not placed.
		// Their labels and buttons still take slots of the gameplay grid.
		manager.PauseMenu = Obj("Pause Menu", gameplay.gameObject);
		Label("Paused", manager.PauseMenu, "PAUSED");
		// Resume uses the same PAUSE type as the HUD's Pause button.
		Button<GameplayButton>("Resume", manager.PauseMenu, "RESUME").type = GameplayButtonType.PAUSE;
		Button<GameplayButton>("Exit", manager.PauseMenu, "EXIT").type = GameplayButtonType.EXIT;
		manager.EndGame = Obj("End Game", gameplay.gameObject);
		Label("Time Out", manager.EndGame, "TIME OUT");
		Button<GameplayButton>("End Summary", manager.EndGame, "SUMMARY").type = GameplayButtonType.SUMMARY;
		manager.EndGameIfTutorial = Obj("End Tutorial", gameplay.gameObject);
		Label("Tutorial Done", manager.EndGameIfTutorial, "TUTORIAL COMPLETE");
		Button<GameplayButton>("Tutorial Summary", manager.EndGameIfTutorial, "CONTINUE").type = GameplayButtonType.SUMMARY;
		return manager;
	}

	/// <summary>
	/// After a ride: the continue menu's notifications, the sales pop-ups and the photo sharing.
	/// </summary>
	void BuildSummary(GameObject panel, CameraMenuParametrs summary, CameraMenuParametrs mainMenu, GameplayManager manager)
	{
		menu = summary.gameObject;
		Button<ChangeCameraMenu>("Continue", panel, "CONTINUE").menu = mainMenu;
		ContinueMenuControler controller = Add<ContinueMenuControler>("Continue Menu", panel);
		// One ContinueMenuControler is shared by the summary's camera place and the gameplay
		// manager.
		summary.continueMenuControler = controller;
		manager.summaryContinueMenu = controller;
		// Six pop-ups: the ride-over and qualification ones are not extra; the other four are.
		Notification(panel, "Ride Over", NotificationTypeInMenu.DEFAULT, false, "RIDE OVER");
		Notification(panel, "Qualified", NotificationTypeInMenu.QUALIFICATION, false, "NEW SEASON QUALIFIED");
		Notification(panel, "Low Bullet Time", NotificationTypeInMenu.ONLOW_TIMESHIFT, true, "LOW ON BULLET TIME");
		Notification(panel, "Best Choice", NotificationTypeInMenu.BEST_CHOICE, true, "BEST CHOICE: GOLD STACK");
		Notification(panel, "Another Game", NotificationTypeInMenu.ANOTHER_GAME, true, "TRY OUR OTHER GAME");
		Notification(panel, "Weapon", NotificationTypeInMenu.WEAPON, true, "NEW WEAPON");

		SalesAndPromoPopUps sales = Add<SalesAndPromoPopUps>("Sales", panel);
		sales.FreeCash = Label("Free Cash", sales.gameObject, "FREE CASH").gameObject;
		sales.cashAmount = Label("Free Cash Amount", sales.FreeCash, "0");
		sales.FreeBulletTime = Label("Free Bullet Time", sales.gameObject, "FREE BULLET TIME").gameObject;
		// Hidden until the summary first opens; its anchor shows it each time the summary opens, so the
		// pop-ups are decided after every ride.
		Add<ShowHideInMenu>("Sales Anchor", panel).ObjectsToAnchor = new[] { sales.gameObject };
		sales.gameObject.SetActive(false);
		Add<ShowIfInterestitialWasWatched>("Ad Watched", panel).objToShow = Label("Ad Watched Thanks", panel, "THANKS FOR WATCHING").gameObject;

		CaptureScreenLayout photo = Add<CaptureScreenLayout>("Photo", panel);
		photo.take_photo_button = Button<ButtonWithDelegate>("Take Photo", photo.gameObject, "TAKE PHOTO");
		photo.object_to_hide = Obj("Photo Info", photo.gameObject);
		photo.default_info = Label("Photo Default", photo.object_to_hide, "SHARE YOUR DRIFT").gameObject;
		photo.success = Label("Photo Success", photo.object_to_hide, "SHARED!").gameObject;
		photo.failure = Label("Photo Failure", photo.object_to_hide, "SHARING FAILED").gameObject;
		// The caption window is stretched by the notifications' camera aspect and flattened (scale
		// (aspect, 1, 0)): it lies in front of that camera, its elements in its plane, and is then
		// moved back for its stretched rows to fit on the screen.
		menu = input.cameras[0].gameObject;
		photo.window_with_custom_message = Obj("Photo Window", photo.gameObject);
		photo.window_with_custom_message.transform.position = menu.transform.position + new Vector3(0f, 0f, 10f);
		photo.screenshot = Add<MeshRenderer>(Place("Screenshot", photo.window_with_custom_message));
		photo.textAreaButton = Button<ButtonWithDelegate>("Caption", photo.window_with_custom_message, "EDIT CAPTION");
		photo.custom_text_line0 = Label("Caption Line 1", photo.window_with_custom_message, "");
		photo.custom_text_line1 = Label("Caption Line 2", photo.window_with_custom_message, "");
		photo.cancel_button = Button<ButtonWithDelegate>("Cancel Photo", photo.window_with_custom_message, "CANCEL");
		// Moving the window carries its children, so its elements end 18 units ahead of the
		// notification object, still within Seeing's 50.
		photo.window_with_custom_message.transform.position += new Vector3(0f, 0f, 8f);
		// Back to the summary, so the Share button takes the summary's next slot.
		menu = summary.gameObject;
		photo.share_photo_button = Button<ButtonWithDelegate>("Share", photo.gameObject, "SHARE");
	}

	void Notification(GameObject panel, string name, NotificationTypeInMenu type, bool extra, string text)
	{
		// The pop-up object itself is not placed, but its text and three buttons take four slots
		// of the summary grid.
		ObjectOfContinueMenu popup = Add<ObjectOfContinueMenu>(name, panel);
		popup.type = type;
		popup.isExtraObject = extra;
		Label(name + " Text", popup.gameObject, text);
		Button<ChangeContinueMenuButton>(name + " Next", popup.gameObject, "NEXT").type = ChangeContinueMenuButtonType.NEXT;
		Button<ChangeContinueMenuButton>(name + " Back", popup.gameObject, "BACK").type = ChangeContinueMenuButtonType.BACK;
		Button<ChangeContinueMenuButton>(name + " Skip", popup.gameObject, "SKIP").type = ChangeContinueMenuButtonType.SKIP;
		popup.gameObject.SetActive(false);
	}

	void BuildGarage(GameObject panel, CameraMenuParametrs garage)
	{
		menu = garage.gameObject;
		Cash(panel, "Garage Cash");
		BuyListener buy = Button<BuyListener>("Buy", panel, "BUY");
		TextMesh price = Label("Price", buy.gameObject, "");
		buy.priceText = Add<Cash_or_Bullet_Text>(price.gameObject);
		buy.priceText.type = ItemAmountType.bullet_time;
		buy.priceText.prefix = "PRICE:";
		buy.priceText.print_icon = false;
		Button<CancelChoose>("Cancel", buy.gameObject, "CANCEL").buyListener = buy;
		// Inactive until the game opens it, so its Price label and Cancel button stay off Screen.
		buy.gameObject.SetActive(false);

		// Each selector uses three slots, for its own button and its two arrows, so the seven
		// selectors take 21.
		Selector(panel, buy, "Car", ItemType.CAR);
		Selector(panel, buy, "Paint", ItemType.CARPAINT);
		Selector(panel, buy, "Spoiler", ItemType.SPOILER);
		Selector(panel, buy, "Upgrade", ItemType.CAR_UPGRADE);
		Selector(panel, buy, "Rims", ItemType.RIMS);
		Selector(panel, buy, "Rim Color", ItemType.RIM_MATERIAL);
		Selector(panel, buy, "Rim Size", ItemType.RIM_SIZE);
		// Only Next sets next; Previous keeps the field's default value.
		Button<SelectCar>("Next Car", panel, ">").next = true;
		Button<SelectCar>("Previous Car", panel, "<");
		Add<GarageRotation>(Button<SwipeCarsRotationInGarage>("Turntable", panel, "< ROTATE >").gameObject);

		// Two buttons per CarStatEnum value, each named as the value followed by " +" or " -".
		foreach (CarStatEnum stat in Enum.GetValues(typeof(CarStatEnum)))
		{
			CarParametrsButton up = Button<CarParametrsButton>(stat + " +", panel, stat.ToString().ToUpper() + " +");
			up.type = stat;
			up.change_type = CarParametrsButtonType.Increse;
			CarParametrsButton down = Button<CarParametrsButton>(stat + " -", panel, stat.ToString().ToUpper() + " -");
			down.type = stat;
			down.change_type = CarParametrsButtonType.Decrese;
		}
		Button<ResetCarParametrsButton>("Reset Tuning", panel, "RESET");
		Back<BackButton>(panel);
	}

	/// <summary>
	/// An item selector: its tap opens its own arrows and closes the other selectors'.
	/// </summary>
	void Selector(GameObject panel, BuyListener buy, string name, ItemType type)
	{
		SelectVisual select = Button<SelectVisual>(name, panel, name.ToUpper());
		select.type = type;
		select.selectType = SelectType.SET_CURRENT_SELECTOR;
		select.buyListener = buy;
		select.changeCameraTransform = new ChangeCameraTransformTo();
		select.NextButton = Button<ButtonWithDelegate>(name + " Next", panel, name.ToUpper() + " >");
		select.PreviousButton = Button<ButtonWithDelegate>(name + " Previous", panel, "< " + name.ToUpper());
		select.toShow = new[] { select.NextButton.gameObject, select.PreviousButton.gameObject };
		// Set explicitly to an empty array, the same value Serialize would give an unset one.
		select.toHideAlways = new GameObject[0];
	}

	void BuildStore(GameObject panel, CameraMenuParametrs store)
	{
		menu = store.gameObject;
		Cash(panel, "Store Cash");
		foreach (ShopController.ShopProductsEnum product in Enum.GetValues(typeof(ShopController.ShopProductsEnum)))
		{
			// Button names come from the enum values, so a store button is tapped by its value's
			// name as written.
			ShopButton button = Button<ShopButton>(product.ToString(), panel, product.ToString().ToUpper());
			button.product = product;
			button.price_textMesh = Label(product + " Price", button.gameObject, "");
		}
		Back<BackButton>(panel);
	}

	void BuildOptions(GameObject panel, CameraMenuParametrs options)
	{
		menu = options.gameObject;
		Button<MusicOnOff>("Music", panel, "MUSIC");
		Button<GfxModeChooser>("Gfx", panel, "GFX");
		Button<ControlChooseMode>("Control", panel, "CONTROL");
		// Built with empty text: it can be tapped by name, but Screen lists it only once its text
		// is set.
		SwapControls swap = Button<SwapControls>("Swap Controls", panel, "");
		swap.controlStrings = new[] { "WHEEL", "BUTTONS" };
		swap.wheel = Label("Wheel Preview", swap.gameObject, "(O)").transform;
		swap.buttons = Label("Buttons Preview", swap.gameObject, "< >").transform;
		Add<TextSwap>(swap.gameObject);
		// Like the swap button, these two start blank and are reached by name until a script gives
		// them text.
		Button<ChangeSteeringWheelAngle>("Wheel Angle", panel, "");
		Button<ChangeSteeringWheelSize>("Wheel Size", panel, "");

		CameraChanger changer = Add<CameraChanger>("Camera Changer", panel);
		changer.panel = Button<ButtonWithDelegate>("Camera Pad", changer.gameObject, "CAMERA");
		changer.cursor = Obj("Camera Cursor", changer.gameObject);
		SwitchRearFrontView view = Button<SwitchRearFrontView>("View", panel, "VIEW");
		view.camera = Obj("Preview Camera", panel).transform;
		view.cameras = new[] { Obj("Rear View", panel).transform, Obj("Front View", panel).transform };
		// Only the front view is moved, to (0, 1, 5) under the panel; the rear view stays at the
		// panel's origin.
		view.cameras[1].localPosition = new Vector3(0f, 1f, 5f);
		// Button already created this TextMesh, so the view button takes its own label.
		view.textMesh = view.GetComponent<TextMesh>();

		DropDownList list = Button<DropDownList>("More", panel, "MORE");
		// Spacing of 0.5 below the button; the credits and version entries get 0.5 both above and
		// below.
		Add<ObjectWithSpacing>(list.gameObject).down = 0.5f;
		list.up_anchor = Obj("More Anchor", list.gameObject);
		list.cursor = Obj("More Cursor", list.gameObject);
		ObjectWithSpacing credits = Add<ObjectWithSpacing>(Label("Credits", list.gameObject, "CREDITS").gameObject);
		credits.up = credits.down = 0.5f;
		ObjectWithSpacing version = Add<ObjectWithSpacing>(Label("Version", list.gameObject, "VERSION 1.0").gameObject);
		version.up = version.down = 0.5f;
		list.toShow = new[] { credits, version };
		DropDownList help = Button<DropDownList>("Help", panel, "HELP");
		Add<ObjectWithSpacing>(help.gameObject).down = 0.5f;
		help.up_anchor = Obj("Help Anchor", help.gameObject);
		help.cursor = Obj("Help Cursor", help.gameObject);
		// The help text keeps ObjectWithSpacing's default spacing.
		help.toShow = new[] { Add<ObjectWithSpacing>(Label("Help Text", help.gameObject, "TILT OR TAP TO STEER").gameObject) };
		Back<BackButton>(panel);
	}

	#endregion
}
