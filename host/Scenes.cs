// The scenes and prefabs that the engine's files held, built in code with only the objects,
// components and field values that the scripts read; art is blank, named after its path.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Fills Engine's tables before any scene loads: blank assets keyed by path, prefab builders
	/// keyed by name and scene builders keyed by scene name. Program.Start calls it ahead of
	/// loading TitleScene.
	/// </summary>
	public static void Register()
	{
		// Each blank clip takes its lookup path as its name, so clips can still be told apart by
		// name later.
		foreach (string clip in new[] { "BGM/MenuBGM", "BGM/CommonBGM", "BGM/GameBGM", "SE/hit", "SE/faulSE", "SE/kansei" })
			Engine.resources[clip] = new AudioClip { name = clip };
		foreach (string material in new[] { "Material/BatMat", "Material/Bat2Mat", "Material/Bat3Mat", "Material/Bat4Mat" })
			Engine.resources[material] = new Material { name = material };
		// The fifteen stages all share the one Game builder. Each pitcher gets an empty model
		// prefab under PitcherSelect/, from PitcherSelect1 to PitcherSelect15.
		for (int i = 1; i <= 15; i++)
		{
			// model is declared inside the loop body, so each lambda keeps its own name. The
			// shared loop variable i would read 16 in any lambda run after the loop.
			string model = "PitcherSelect" + i;
			Engine.Prefab("PitcherSelect/" + model, () => new GameObject(model));
			Engine.scenes["GameScene" + i] = Game;
		}
		Engine.scenes["PracticeScene"] = Game;
		Engine.scenes["TitleScene"] = Title;
		Engine.scenes["MenuScene"] = Menu;
		Engine.scenes["PitcherSelectScene"] = PitcherSelect;
		Engine.scenes["ButterEditScene"] = ButterEditScene;
		Engine.scenes["SettingScene"] = Setting;

		// BGM and SE each carry their script beside an AudioSource on the same object.
		Engine.Prefab("Common", () =>
		{
			GameObject common = Obj("Common");
			common.AddComponent<Common>();
			Obj("Nend", common).AddComponent<Nend>();
			Obj("NendAdBanner", common).AddComponent<NendAdBanner>();
			Obj("NendAdIcon", common).AddComponent<NendAdIcon>();
			GameObject bgm = Obj("BGM", common);
			bgm.AddComponent<BGM>();
			bgm.AddComponent<AudioSource>();
			GameObject se = Obj("SE", common);
			se.AddComponent<SE>();
			se.AddComponent<AudioSource>();
			return common;
		});
		Engine.Prefab("StringDisplay", () =>
		{
			GameObject display = Obj("StringDisplay");
			display.AddComponent<DispStrScript>();
			Label("State", display);
			Label("Distance", display);
			return display;
		});
		Engine.Prefab("Result", () =>
		{
			GameObject result = Obj("Result");
			result.AddComponent<Result>();
			foreach (string label in new[] { "Homerun", "MostDistance", "TotalDistance", "GetPoint" }) Label(label, result);
			Obj("ClearSprite", result).AddComponent<UISprite>();
			// Both result buttons send to the Result object itself, which carries the Result
			// script.
			Button("ResultRetryButton", result, result, "Retry");
			Button("ResultMenuButton", result, result, "goMenuScene");
			return result;
		});
		Engine.Prefab("BackMenuPopup", () =>
		{
			GameObject popup = Obj("BackMenuPopup");
			Obj("YesButton", popup).AddComponent<BackSceneScript>();
			Obj("RetryButton", popup).AddComponent<Retry>();
			// delObj is the popup root, so No removes the whole popup, its buttons included.
			Obj("NoButton", popup).AddComponent<DestroyPopup>().delObj = popup;
			return popup;
		});
		for (int i = 1; i <= 4; i++)
		{
			// bat copies i for the lambda, since the for variable is one variable across all
			// passes and would read 5 once the loop ends. The popup name Bat1..Bat4 matches the
			// key that BatBuyPopup passes to Define.BatBuyPoint.
			int bat = i;
			Engine.Prefab("Bat" + bat, () =>
			{
				GameObject popup = Obj("Bat" + bat);
				BatBuyPopup ok = Obj("OkButton", popup).AddComponent<BatBuyPopup>();
				ok.batNum = bat;
				ok.delObj = popup;
				Obj("CancelButton", popup).AddComponent<DestroyPopup>().delObj = popup;
				return popup;
			});
		}
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent; with no
	/// parent they are world coordinates.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static UILabel Label(string name, GameObject parent = null, string text = "")
	{
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static void Button(string name, GameObject parent, GameObject target, string functionName)
	{
		UIButtonMessage button = Obj(name, parent).AddComponent<UIButtonMessage>();
		button.target = target;
		button.functionName = functionName;
	}

	static Camera MainCamera(float x, float y, float z)
	{
		return Obj("Main Camera", null, x, y, z).AddComponent<Camera>();
	}

	/// <summary>
	/// size is the full width, height and depth around the object's position, not half of each.
	/// </summary>
	static BoxCollider Box(GameObject g, float width, float height, float depth)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, depth);
		return box;
	}

	/// <summary>
	/// Zones are triggers, so Program.Touch reports the ball meeting any of them as OnTriggerEnter
	/// or OnTriggerExit rather than as a collision.
	/// </summary>
	static GameObject Zone(string name, float x, float y, float z, float width, float height, float depth)
	{
		GameObject zone = Obj(name, null, x, y, z);
		Box(zone, width, height, depth).isTrigger = true;
		return zone;
	}

	/// <summary>
	/// Nodes are added in order and Spline runs through children in child order, so the first
	/// vector is where the curve starts. The line object sits at the origin, so node positions are
	/// also world positions.
	/// </summary>
	static Spline Line(string name, params Vector3[] nodes)
	{
		GameObject line = Obj(name);
		for (int i = 0; i < nodes.Length; i++) Obj("Node" + i, line, nodes[i].x, nodes[i].y, nodes[i].z);
		return line.AddComponent<Spline>();
	}

	static void UiRoot()
	{
		GameObject root = Obj("UI Root");
		root.AddComponent<UIRoot>();
		root.AddComponent<UIRootScale>();
	}

	static void Title()
	{
		UiRoot();
		// Renamed to Common because scripts look it up with GameObject.Find("Common"), as
		// BatBuyPopup does.
		UnityEngine.Object.Instantiate(Resources.Load("Common")).name = "Common";
		GameObject tap = Obj("TaptoStart");
		tap.AddComponent<TitleTap>();
		Label("Label", tap, "Loading...");
		GameObject ball = Obj("TitleBall");
		// The title ball's path arcs from x -8 up to y 3 and back down to x 8.
		ball.AddComponent<TitleBall>().spline = Line("TitleLine", new Vector3(-8, 0, 10), new Vector3(0, 3, 8), new Vector3(8, 0, 10));
		ball.AddComponent<Rigidbody>().useGravity = false;
	}

	static void Menu()
	{
		UiRoot();
		Camera camera = MainCamera(0, 1, -10);
		GameObject menu = Obj("Menu");
		menu.AddComponent<MenuScene>().camera = camera;
		string[] items = { "PitcherSelect", "ButterEdit", "Setting", "Practice" };
		for (int i = 0; i < items.Length; i++)
		{
			// Items sit 3 apart, at x -4.5, -1.5, 1.5 and 4.5. Each has a box to be tapped and a
			// spotlight that starts off.
			GameObject item = Obj(items[i], menu, i * 3 - 4.5f, 1, 0);
			Box(item, 2, 2, 2);
			Obj("Spotlight", item, 0, 3, 0).AddComponent<Light>().enabled = false;
			Obj(items[i] + "Model", item);
		}
	}

	static void PitcherSelect()
	{
		UiRoot();
		Camera camera = MainCamera(0, 0, -1000);
		// The list starts at x -700, so card 1, at local x 700, sits at world x 0.
		GameObject list = Obj("PitcherList", null, -700, 0, 0);
		GameObject manager = Obj("PitcherSelectManager");
		manager.AddComponent<PitcherSelectManager>().camera = camera;
		// A drag on the manager moves the list by the drag. For example, a drag of -430 in x
		// brings card 2 from world x 430 to 0.
		manager.AddComponent<UIDragObject>().target = list.transform;
		for (int i = 1; i <= 15; i++)
		{
			// Card i sits at local x 700 + (i - 1) * 430, so card 15 is at 6720, or world x 6020.
			// Its question-mark cover sits 20 nearer the camera.
			float x = 700 + (i - 1) * 430;
			Box(Obj(i.ToString(), list, x, 0, 0), 300, 300, 10);
			Box(Obj("hatena" + i, list, x, 0, -20), 300, 300, 10);
		}
		Obj("SelectPitcher", null, 0, -200, 0);
		Obj("StartButton").AddComponent<GameStart>();
		Obj("BackButton").AddComponent<BackSceneScript>();
	}

	/// <summary>Every stage and practice: the pitch runs from the mound at z 28 over the plate at z 10.</summary>
	static void Game()
	{
		UiRoot();
		Obj("GameScene").AddComponent<GameSceneBoard>();
		GameObject manager = Obj("SceneManager");
		manager.AddComponent<BlackBoard>();
		manager.AddComponent<SceneManager>();

		// Along the pitch the ball passes AlphaZone at z 20, ApplyZone at 13, the plate at 10,
		// ThrouZone at 9 and the catcher point at 8.
		GameObject alphaZone = Zone("AlphaZone", 0, 1.5f, 20, 6, 6, 0.5f), applyZone = Zone("ApplyZone", 0, 1.2f, 13, 6, 6, 0.5f);
		// The ball starts at the first node of both pitch lines.
		GameObject ball = Obj("Ball", null, 0, 1.8f, 28);
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.mass = 0.0004f;
		ball.AddComponent<SphereCollider>().radius = 0.04f;
		ball.AddComponent<MeshRenderer>();
		ball.AddComponent<TrailRenderer>();
		ball.AddComponent<Ball>();
		AlphaBall alpha = ball.AddComponent<AlphaBall>();
		alpha.alphaZone = alphaZone;
		alpha.applyZone = applyZone;
		ball.AddComponent<AlphaRandom>().kakuritu = 2;
		BallSpeedRandomChanger speed = ball.AddComponent<BallSpeedRandomChanger>();
		speed.minSpeed = 0.5f;
		speed.maxSpeed = 0.7f;
		Obj("Object003", ball).AddComponent<MeshRenderer>();
		Obj("StrikePoint", null, 0, 1, 10);
		Obj("CatcherPoint", null, 0, 0.8f, 8);

		// StrikeLine stays at x 0 over the plate, while BallBallLine drifts out to x 1.6 there.
		// Both run on to z 7.
		Obj("PitchLines").AddComponent<BallLineChanger>().spline = new[] {
			Line("StrikeLine", new Vector3(0, 1.8f, 28), new Vector3(0, 1.5f, 19), new Vector3(0, 1, 10), new Vector3(0, 0.8f, 7)),
			Line("BallBallLine", new Vector3(0, 1.8f, 28), new Vector3(0.8f, 1.6f, 19), new Vector3(1.6f, 1, 10), new Vector3(1.8f, 0.8f, 7)) };

		// The bat stands just behind the plate at z 10.2, turned 180 degrees about y. Its box runs
		// 1 along its own z.
		GameObject bat = Obj("Bat", null, -0.6f, 1, 10.2f);
		bat.transform.rotation = Quaternion.Euler(0, 180, 0);
		bat.AddComponent<Rigidbody>().isKinematic = true;
		bat.AddComponent<MeshRenderer>();
		bat.AddComponent<CapsuleCollider>();
		Box(bat, 0.1f, 0.1f, 1);
		bat.AddComponent<BatSwing>();

		Camera camera = MainCamera(0, 2, 4);
		camera.gameObject.AddComponent<BallCamera>();
		// The outfield zones lie farther out: HomerunZone at z 105, Stand at 120, and
		// OutSideHomeRun at 140 and 40 high. Faul, at x -70 with depth 200, spans z -40 to 160.
		Zone("Stand", 0, 10, 120, 300, 30, 10).AddComponent<Stand>();
		Zone("OutSideHomeRun", 0, 40, 140, 300, 10, 10).AddComponent<OutSideHomeRun>();
		Zone("Faul", -70, 5, 60, 10, 20, 200).AddComponent<faul>();
		Zone("HomerunZone", 0, 10, 105, 300, 20, 20).AddComponent<homerun>();
		Zone("ThrouZone", 0, 1, 9, 6, 6, 0.5f).AddComponent<ThrouScript>();
		// Centred at y -0.5 with height 1, the floor box has its top at y 0.
		GameObject ground = Obj("Floor", null, 0, -0.5f, 60);
		Box(ground, 400, 1, 400);
		ground.AddComponent<floor>().ballCamera = camera;

		GameObject status = Obj("Status");
		status.AddComponent<changeStatus>();
		Label("nokoriNum", status);
		Label("currentHomerunNum", status);
		Obj("MenuButton").AddComponent<CreateBackMenuPopup>();
	}

	static void ButterEditScene()
	{
		UiRoot();
		GameObject edit = Obj("ButterEdit");
		edit.AddComponent<ButterEdit>();
		foreach (string slider in new[] { "MaxPowerSlider", "MaxSpeedSlider", "MaxUpperSlider" }) Obj(slider).AddComponent<UISlider>();
		// Each slider sends its new value to ButterEdit under the method name beside it, spelled
		// as written.
		string[][] sliders = { new[] { "PowerSlider", "PowSliderChange" }, new[] { "SpeedSlider", "SppedSliderChange" }, new[] { "UpperSlider", "UpperSliderChange" } };
		foreach (string[] s in sliders)
		{
			UISlider slider = Obj(s[0]).AddComponent<UISlider>();
			slider.eventReceiver = edit;
			slider.functionName = s[1];
		}
		foreach (string label in new[] { "Point", "MaxPower", "MaxSpeed", "MaxUpper", "NextPower", "NextSpeed", "NextUpper", "Power", "Speed", "Upper" }) Label(label);
		// Each button is named after the ButterEdit method it sends.
		foreach (string method in new[] { "PowPlus", "SpeedPlus", "UpperPlus", "CurrentPowPlus", "CurrentPowMinus", "CurrentSpeedPlus", "CurrentSpeedMinus", "CurrentUpperPlus", "CurrentUpperMinus" })
			Button(method, null, edit, method);
		GameObject list = Obj("BatList");
		list.AddComponent<MoveBatListRange>();
		for (int i = 1; i <= 4; i++)
		{
			// The four bat buttons sit 2 apart, at x 0 to 6 inside BatList.
			GameObject button = Obj("Bat" + i + "Button", list, (i - 1) * 2, 0, 0);
			button.AddComponent<UIButton>();
			button.AddComponent<BatPopup>();
			Label("Label", button);
		}
		GameObject arrows = Obj("BatListArrows");
		arrows.AddComponent<batListBtn>();
		Button("LeftArrow", arrows, arrows, "moveLeft");
		Button("RightArrow", arrows, arrows, "moveRight");
		Obj("BackButton").AddComponent<BackSceneScript>();
	}

	static void Setting()
	{
		UiRoot();
		GameObject setting = Obj("SettingScene");
		setting.AddComponent<SettingScene>();
		foreach (string name in new[] { "BGM", "SE" })
		{
			// A click sends BGMCheck or SECheck with the new state. The UICheckbox stub sets its
			// starting state in Start without sending anything.
			UICheckbox box = Obj(name + "Checkbox").AddComponent<UICheckbox>();
			box.eventReceiver = setting;
			box.functionName = name + "Check";
		}
		Obj("BackButton").AddComponent<BackSceneScript>();
	}
}
