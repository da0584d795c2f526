/*
 * Plays the game through Play sessions, each test opening one in a using block, sometimes with a
 * setup of the saved UserData. Each drives its session with text commands to Run: wait seconds,
 * tap the screen or a named object, drag, send a message, report a contact, load a scene, resize
 * the screen or quit. It then checks the scene, label texts, component fields and user data.
 * Commands within a block build on each other, so each assertion holds only for the state the
 * commands before it left.
 */
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>One test for each job in the jobs list, played through host/.</summary>
public class JobTests
{
	/// <summary>
	/// Quitting writes point encrypted: the file text goes through AES.DecryptRJ256 and is parsed
	/// as JSON by LitJson before point is read. Restart must then load the same 123 back from that
	/// file.
	/// </summary>
	[Fact]
	public void SaveIsWrittenAtFirstStartKeptAcrossScenesAndWrittenOnQuit()
	{
		using (Play p = new Play())
		{
			Assert.True(File.Exists(p.SaveFile));
			p.User.point = 123;
			p.Run("wait 0.1", "tap", "wait 0.1");
			Assert.Equal("MenuScene", p.Scene);
			Assert.Equal(123, p.User.point);
			p.Run("quit");
			Assert.Equal(123, JsonMapper.ToObject<UserData>(new AES().DecryptRJ256(File.ReadAllText(p.SaveFile))).point);
			p.Restart();
			Assert.Equal(123, p.User.point);
		}
	}

	[Fact]
	public void TitleBallFliesAndATapOpensTheMenuOnceTheBatHasLoaded()
	{
		using (Play p = new Play())
		{
			Assert.Equal("Loading...", Play.Text("Label"));
			// After one tap the game is still on the title, now prompting to tap; only the tap
			// after the one-second wait opens the menu.
			p.Run("tap");
			Assert.Equal("TitleScene", p.Scene);
			Assert.Equal("TaptoStart", Play.Text("Label"));
			Assert.Equal("Material/BatMat", Play.Get<Common>("Common").batMaterial.name);
			Transform ball = GameObject.Find("TitleBall").transform;
			p.Run("wait 1");
			Assert.Equal(Play.Get<TitleBall>("TitleBall").spline.GetPositionOnSpline(0.51f).ToString(), ball.position.ToString());
			p.Run("tap");
			Assert.Equal("MenuScene", p.Scene);
		}
	}

	[Fact]
	public void MenuTapLoadsTheItemsSceneLightsItAndTurnsItsModel()
	{
		using (Play p = new Play())
		{
			p.Run("wait 0.1", "tap", "wait 0.1");
			Light light = GameObject.Find("Setting").transform.FindChild("Spotlight").GetComponent<Light>();
			Transform model = GameObject.Find("SettingModel").transform;
			// Tapping Setting keeps the menu for at least half a second, while the spotlight is on
			// and the model turns to between 60 and 120 degrees of yaw. 0.6 seconds later the
			// scene has changed and the yaw is 180 to one decimal place.
			p.Run("tap Setting", "wait 0.5");
			Assert.Equal("MenuScene", p.Scene);
			Assert.True(light.enabled);
			Assert.InRange(model.eulerAngles.y, 60, 120);
			p.Run("wait 0.6");
			Assert.Equal("SettingScene", p.Scene);
			Assert.Equal(180, model.eulerAngles.y, 1);
		}
	}

	[Fact]
	public void OnlyOpenPitchersArePickedTheListScrollsWithinItsRangeAndStartLoadsTheStage()
	{
		using (Play p = new Play())
		{
			p.Run("wait 0.1", "tap", "wait 0.1", "tap PitcherSelect", "wait 1.1", "tap 2");
			Transform selected = GameObject.Find("SelectPitcher").transform;
			// Tapping card 2 left SelectPitcher empty. Card 1 puts its copy there, named with the
			// (Clone) suffix that Instantiate adds.
			Assert.Equal(0, selected.childCount);
			p.Run("tap 1");
			Assert.Equal("PitcherSelect1(Clone)", selected.GetChild(0).name);
			Transform list = GameObject.Find("PitcherList").transform;
			// Drags past an end are clamped: a drag of 5000 stops the list at x = -700, and one of
			// -90000 stops it at x = -6700.
			p.Run("drag PitcherSelectManager 5000 0");
			Assert.Equal(-700, list.localPosition.x);
			p.Run("drag PitcherSelectManager -90000 0");
			Assert.Equal(-6700, list.localPosition.x);
			p.Run("send StartButton OnClick");
			Assert.Equal("GameScene1", p.Scene);
		}
	}

	[Fact]
	public void PitchStartsAfterASecondOnItsLineCanTurnInvisibleAndSlidesToTheCatcher()
	{
		using (Play p = new Play())
		{
			p.Stage();
			GameObject ball = GameObject.Find("Ball");
			Ball pitch = ball.GetComponent<Ball>();
			Assert.InRange(pitch.ballSpeed, 0.5f, 0.7f);
			Vector3 mound = ball.transform.position;
			// The ball waits on the mound: it is unmoved after 0.8 seconds, and by 1.3 seconds it
			// sits exactly at the spline point for time times ballSpeed, turned along the spline.
			p.Run("wait 0.8");
			Assert.Equal(mound, ball.transform.position);
			p.Run("wait 0.5");
			Assert.Equal(pitch.spline.GetPositionOnSpline(pitch.time * pitch.ballSpeed), ball.transform.position);
			Assert.Equal(pitch.spline.GetOrientationOnSpline(pitch.time * pitch.ballSpeed).ToString(), ball.transform.rotation.ToString());
			Assert.Equal(pitch.spline.name.Contains("BallBall"), Play.Get<BlackBoard>("SceneManager").isBall);

			ball.GetComponent<AlphaBall>().alphaOn = true;
			p.Run("contact AlphaZone");
			Assert.False(ball.GetComponent<TrailRenderer>().enabled || ball.transform.FindChild("Object003").renderer.enabled);
			p.Run("contact ApplyZone");
			Assert.True(ball.GetComponent<TrailRenderer>().enabled && ball.transform.FindChild("Object003").renderer.enabled);

			p.Run("wait 2");
			Vector3 catcher = GameObject.Find("CatcherPoint").transform.position;
			float before = Vector3.Distance(ball.transform.position, catcher);
			// After ThrouZone the ball slides toward the catcher, closing at least a tenth of its
			// distance within half a second.
			p.Run("contact ThrouZone", "wait 0.5");
			Assert.InRange(Vector3.Distance(ball.transform.position, catcher), 0, before * 0.9f);
		}
	}

	[Fact]
	public void SwingTurnsTheChosenBatAndContactSendsTheBallOff()
	{
		// The setup picks bat 2, which the stage shows with its own material and with its box
		// collider instead of the capsule.
		using (Play p = new Play(u => { u.currentBat = 2; u.swingSpeed = 2; }))
		{
			p.Stage();
			GameObject bat = GameObject.Find("Bat");
			Assert.Equal("Material/Bat2Mat", bat.GetComponent<MeshRenderer>().material.name);
			Assert.True(bat.GetComponent<BoxCollider>().enabled);
			Assert.False(bat.GetComponent<CapsuleCollider>().enabled);
			// One 0.02-second frame after the tap the bat's yaw is 170, and half a second later it
			// has swung to between 41 and 100 degrees.
			p.Run("wait 1.5", "tap", "wait 0.02");
			Assert.Equal(170, bat.transform.eulerAngles.y, 1);
			p.Run("wait 0.5");
			Assert.InRange(bat.transform.eulerAngles.y, 41, 100);

			// The bat contact launches the ball with gravity at over 10 units per second and
			// disables the bat's box collider. A tap in flight sets timeScale to 4, so each frame
			// lasts 0.08 seconds, and the Floor contact sets it back to 1.
			p.Run("contact Bat");
			Rigidbody ball = GameObject.Find("Ball").rigidbody;
			Assert.True(ball.useGravity && ball.velocity.magnitude > 10);
			Assert.False(bat.GetComponent<BoxCollider>().enabled);
			p.Run("tap");
			Assert.Equal(4, Time.timeScale);
			p.Run("contact Floor", "wait 0.1");
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void HitIntoTheStandsIsAHomeRunWhoseDistanceShowsAndTheCameraFollows()
	{
		using (Play p = new Play())
		{
			p.Stage();
			p.Run("wait 2", "tap", "contact Bat", "wait 1", "contact Stand");
			BlackBoard board = Play.Get<BlackBoard>("SceneManager");
			Transform camera = GameObject.Find("Main Camera").transform, ball = GameObject.Find("Ball").transform;
			// The distance to the ball is sampled right after it reaches the stands and must halve
			// within a second.
			float far = Vector3.Distance(camera.position, ball.position);
			p.Run("wait 1");
			Assert.InRange(Vector3.Distance(camera.position, ball.position), 0, far / 2);
			Assert.Equal("ホームラン!", Play.Text("State"));
			Assert.Equal("飛距離:" + board.distance + "m", Play.Text("Distance"));
			Assert.InRange(board.distance, 10, 100);
		}
	}

	[Fact]
	public void RoundCountsPitchesButNotBallsAndEndsInTheResult()
	{
		using (Play p = new Play())
		{
			p.Stage();
			Assert.Equal("6球", Play.Text("nokoriNum"));
			Assert.Equal("0/1", Play.Text("currentHomerunNum"));
			// A pitch marked as a ball that lands on the Floor shows the ball text and leaves the
			// count at 6.
			Play.Get<BlackBoard>("SceneManager").isBall = true;
			p.Run("wait 1.2", "contact Floor", "wait 0.1");
			Assert.Equal("ボール", Play.Text("State"));
			p.Run("tap", "wait 0.1");
			Assert.Equal("6球", Play.Text("nokoriNum"));
			// Each pass is one pitch: wait, swing, land, then tap to go on. The count reads 6 down
			// to 1 before the passes, and the result appears after the sixth.
			for (int pitch = 6; pitch > 0; pitch--)
			{
				Assert.Equal(pitch + "球", Play.Text("nokoriNum"));
				p.Run("wait 1.2", "tap", "contact Floor", "wait 0.1", "tap", "wait 0.1");
			}
			Assert.NotNull(GameObject.Find("result"));
		}
	}

	[Fact]
	public void ClearedRoundScoresPointsKeepsTheBestOpensTheNextPitcherAndShowsAnAd()
	{
		using (Play p = new Play(u => u.point = 7))
		{
			int ads = NendAdInterstitial.Instance.shownCount;
			p.Stage();
			// One home run and five missed pitches end the round. The points shown and added equal
			// Define.GetPoint for GameScene1 and the total distance read after the home run, so
			// the save gains that value on top of 7. The round also sets stage1 to 1, opens
			// pitcher 2 and shows one more interstitial.
			p.Run("wait 2", "tap", "contact Bat", "wait 1", "contact Stand", "wait 1", "tap", "wait 0.1");
			float total = p.Board.totalDistance;
			for (int pitch = 0; pitch < 5; pitch++) p.Run("wait 1.2", "tap", "contact Floor", "wait 0.1", "tap", "wait 0.1");
			Assert.Equal("1/5", Play.Text("Homerun"));
			Assert.Equal(Define.GetPoint("GameScene1", total).ToString(), Play.Text("GetPoint"));
			Assert.Equal(7 + Define.GetPoint("GameScene1", total), p.User.point);
			Assert.Equal(1, p.User.stage1);
			Assert.Equal(2, p.User.pitcherOpen);
			Assert.True(Play.Get<UISprite>("ClearSprite").enabled);
			Assert.Equal(ads + 1, NendAdInterstitial.Instance.shownCount);
			p.Run("send ResultRetryButton OnClick", "wait 0.1");
			Assert.Equal("GameScene1", p.Scene);
			Assert.Equal(0, p.Board.gameCount);
			Assert.Equal("6球", Play.Text("nokoriNum"));
		}
	}

	[Fact]
	public void BatterEditBuysCapsSetsValuesScrollsTheBatListAndOpensAPopup()
	{
		using (Play p = new Play(u => u.point = 100))
		{
			// With 100 points, buying a power step costs 10 and lifts MaxPower to 2. A drag of 200
			// then sets power to 2, which the slider holds as 2/50.
			p.Run("wait 0.1", "load ButterEditScene", "wait 0.1", "send PowPlus OnClick");
			Assert.Equal("90", Play.Text("Point"));
			Assert.Equal("2", Play.Text("MaxPower"));
			p.Run("drag PowerSlider 200 0");
			Assert.Equal("2", Play.Text("Power"));
			Assert.Equal(2 / 50f, Play.Get<UISlider>("PowerSlider").sliderValue);
			p.Run("send CurrentPowMinus OnClick");
			Assert.Equal(1, p.User.power);
			Transform list = GameObject.Find("BatList").transform;
			// The list moves in steps of 2 and stops at -6: four right presses give -6, not -8,
			// and one left press returns it to -4.
			p.Run("send RightArrow OnClick", "send RightArrow OnClick", "send RightArrow OnClick", "send RightArrow OnClick");
			Assert.Equal(-6, list.localPosition.x);
			p.Run("send LeftArrow OnClick");
			Assert.Equal(-4, list.localPosition.x);
			p.Run("send Bat3Button OnClick");
			Assert.NotNull(GameObject.Find("Bat3(Clone)"));
		}
	}

	[Fact]
	public void BatPopupBuysABatForItsPriceAndEquipsIt()
	{
		using (Play p = new Play(u => u.point = 60))
		{
			// With 60 points, the Bat2 purchase is refused and nothing is charged. Bat4 costs 50,
			// leaving 10, and is equipped at once, with no Bat4 popup left open.
			p.Run("wait 0.1", "load ButterEditScene", "wait 0.1", "send Bat2Button OnClick", "send OkButton OnClick");
			Assert.False(p.User.openBatNum2);
			Assert.Equal(60, p.User.point);
			p.Run("send CancelButton OnClick", "send Bat4Button OnClick", "send OkButton OnClick");
			Assert.Equal(10, p.User.point);
			Assert.Equal(4, p.User.currentBat);
			Assert.Equal("Material/Bat4Mat", Play.Get<Common>("Common").batMaterial.name);
			Assert.Equal("選択中", GameObject.Find("Bat4Button").GetComponentInChildren<UILabel>().text);
			Assert.Null(GameObject.Find("Bat4(Clone)"));
		}
	}

	[Fact]
	public void SettingsStartFromTheSaveAndSwitchMusicAndSound()
	{
		using (Play p = new Play(u => u.BGMON = false))
		{
			p.Run("wait 0.1", "load SettingScene", "wait 0.1");
			Assert.False(Play.Get<UICheckbox>("BGMCheckbox").isChecked);
			Assert.True(Play.Get<UICheckbox>("SECheckbox").isChecked);
			p.Run("send SECheckbox OnClick");
			Assert.False(p.User.SEON);
			// The second click switches sound back on and plays the hit sound, which the test
			// finds in the log text Run returns.
			Assert.Contains("SE plays SE/hit", p.Run("send SECheckbox OnClick"));
			Assert.True(p.User.SEON);
			p.Run("send BGMCheckbox OnClick");
			Assert.True(p.User.BGMON && Play.Get<AudioSource>("BGM").isPlaying);
		}
	}

	[Fact]
	public void MusicFollowsTheSceneAndSoundOnlyPlaysWhileOn()
	{
		using (Play p = new Play())
		{
			AudioSource music = Play.Get<AudioSource>("BGM");
			Assert.Contains("BGM plays BGM/MenuBGM", p.Run("wait 0.1"));
			Assert.DoesNotContain("BGM plays", p.Run("tap", "wait 0.1"));
			p.Run("load GameScene1", "wait 0.1");
			Assert.Equal("BGM/GameBGM", music.clip.name);
			Assert.Equal(0.2f, music.volume);
			p.User.BGMON = false;
			music.Stop();
			// With BGMON off and the music stopped, loading the menu must not start it, and with
			// SEON off a bat hit logs no sound.
			p.Run("load MenuScene", "wait 0.1");
			Assert.False(music.isPlaying);
			p.User.SEON = false;
			Assert.DoesNotContain("SE plays", p.Run("load GameScene1", "wait 1.5", "tap", "contact Bat"));
		}
	}

	[Fact]
	public void AdsShowInMenusHideInBattingAndTheBannerCallbackLogs()
	{
		using (Play p = new Play())
		{
			Assert.True(NendAdInterstitial.Instance.loaded);
			string menu = p.Run("wait 0.1", "tap", "wait 0.1");
			NendAdBanner banner = Play.Get<NendAdBanner>("NendAdBanner");
			NendAdIcon icon = Play.Get<NendAdIcon>("NendAdIcon");
			Assert.True(banner.shown && icon.shown && !banner.paused && !icon.paused);
			Assert.Contains("+++++OnFailToReceiveBannerAd:FailedAdRequest, no ad server", menu);
			p.Run("load GameScene1", "wait 0.1");
			Assert.False(banner.shown || icon.shown);
			Assert.True(banner.paused && icon.paused);
		}
	}

	[Fact]
	public void BackButtonsAndTheMenuPopupLeaveOrRestartTheStage()
	{
		using (Play p = new Play())
		{
			p.Stage();
			p.Board.gameCount = 3;
			// gameCount is set to 3 so that Retry's reset to 0 is visible. No only closes the
			// popup, and Yes leaves for pitcher select and removes the stage's GameScene object.
			p.Run("send MenuButton OnClick", "send NoButton OnClick");
			Assert.Null(GameObject.Find("BackMenuPopup(Clone)"));
			p.Run("send MenuButton OnClick", "send RetryButton OnClick", "wait 0.1");
			Assert.Equal(0, p.Board.gameCount);
			p.Board.gameCount = 3;
			p.Run("send MenuButton OnClick", "send YesButton OnClick", "wait 0.1");
			Assert.Equal("PitcherSelectScene", p.Scene);
			Assert.Null(GameObject.Find("GameScene"));
			p.Run("send BackButton OnClick", "wait 0.1");
			Assert.Equal("MenuScene", p.Scene);
		}
	}

	[Fact]
	public void UiRootKeepsTheLayoutWholeOnTallerScreens()
	{
		using (Play p = new Play())
		{
			UIRoot root = Play.Get<UIRoot>("UI Root");
			// Both sizes give manualHeight the new screen height, with fixed-size scaling: 960 on
			// the 4:3 screen and 720 on the wide one.
			p.Run("screen 1280 960", "wait 0.1");
			Assert.Equal(960, root.manualHeight);
			Assert.Equal(UIRoot.Scaling.FixedSize, root.scalingStyle);
			p.Run("screen 1920 720", "wait 0.1");
			Assert.Equal(720, root.manualHeight);
		}
	}

	[Fact]
	public void SplineAnimatorsFollowTheirSpline()
	{
		using (Play p = new Play())
		{
			// A straight two-node spline from x = 0 to x = 10, with custom values 0 and 1, drives
			// four test objects.
			GameObject line = new GameObject("Line");
			for (int i = 0; i < 2; i++)
			{
				GameObject node = new GameObject("Node");
				node.transform.parent = line.transform;
				node.transform.position = new Vector3(10 * i, 0, 0);
				node.AddComponent<SplineNode>().customValue = i;
			}
			Spline spline = line.AddComponent<Spline>();
			SplineAnimator timed = new GameObject("Timed").AddComponent<SplineAnimator>();
			timed.spline = spline;
			timed.speed = 0.5f;
			SplineAnimatorClosestPoint closest = new GameObject("Closest").AddComponent<SplineAnimatorClosestPoint>();
			closest.spline = spline;
			closest.target = new GameObject("Target").transform;
			closest.target.position = new Vector3(3, 5, 0);
			GameObject colouredObject = new GameObject("Coloured");
			colouredObject.AddComponent<MeshRenderer>().material = new Material();
			SplineAnimatorCustomValue coloured = colouredObject.AddComponent<SplineAnimatorCustomValue>();
			coloured.spline = spline;
			coloured.speed = 0.5f;
			GameObject pulled = new GameObject("Pulled");
			pulled.transform.position = new Vector3(5, 2, 0);
			pulled.AddComponent<Rigidbody>();
			pulled.AddComponent<SplineGravitySimulator>().spline = spline;

			// One second at speed 0.5 reaches parameter 0.5, so x = 5. The point (3, 0, 0) is the
			// point on the line nearest the target at (3, 5, 0). The halfway custom value of 0.5
			// sets red and blue. The pulled body must be moving down and sit below y = 2.
			p.Run("wait 1");
			Assert.Equal(new Vector3(5, 0, 0).ToString(), timed.transform.position.ToString());
			Assert.Equal(new Vector3(3, 0, 0).ToString(), closest.transform.position.ToString());
			Assert.Equal(0.5f, coloured.renderer.material.color.b, 2);
			Assert.Equal(0.5f, coloured.renderer.material.color.r, 2);
			Assert.True(pulled.rigidbody.velocity.y < 0 && pulled.transform.position.y < 2);
		}
	}
}
