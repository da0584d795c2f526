/*
 * Checks the rules the game relies on, first on bare objects and then through Play, which starts
 * the game on a temporary save folder, sends console commands and reads labels and UserData back.
 * Each scene test runs a short, fixed sequence of commands on a save prepared in the setup
 * callback, then compares points, caps and on-screen text with the numbers the rules should give.
 */
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: the save, Define's tables, the batter edit's costs and caps, and the order of outcomes.</summary>
public class RuleTests
{
	[Fact]
	public void SaveRoundTripsThroughRijndaelAndLitJson()
	{
		AES aes = new AES();
		UserData user = new UserData { point = 1234, adjust = 0.5, BGMON = false, openBatNum3 = true, currentBat = 3, stage14 = 2 };
		string saved = aes.EncryptRJ256(JsonMapper.ToJson(user));
		// The encrypted text must not show the point value in plain form.
		Assert.DoesNotContain("1234", saved);
		Assert.Equal(JsonMapper.ToJson(user), JsonMapper.ToJson(JsonMapper.ToObject<UserData>(aes.DecryptRJ256(saved))));
		// Thirty-two ASCII characters fill exactly one 256-bit block, so padding on a full block
		// is covered.
		string oneBlock = new string('a', 32);
		Assert.Equal(oneBlock, aes.DecryptRJ256(aes.EncryptRJ256(oneBlock)));
		// Multibyte text must survive the round trip as well.
		Assert.Equal("ホームラン!", aes.DecryptRJ256(aes.EncryptRJ256("ホームラン!")));
	}

	[Fact]
	public void UnreadableSaveIsLoggedAndTheGameStartsFromDefaults()
	{
		using (Play p = new Play(u => u.point = 5))
		{
			// Overwrites the save written by the constructor, so the restart reads text it cannot
			// decrypt.
			File.WriteAllText(p.SaveFile, "not a save");
			Assert.Contains("Error: ", p.Restart());
			p.Run("wait 0.1");
			// The point of 5 from the setup is lost and the default of 0 is used.
			Assert.Equal(0, p.User.point);
			Assert.Equal("TaptoStart", Play.Text("Label"));
		}
	}

	[Fact]
	public void StageAndBatTables()
	{
		Assert.Equal(new[] { 1, 2, 3, 5, 4 }, new[] { "GameScene1", "GameScene2", "GameScene6", "GameScene15", "PracticeScene" }.Select(Define.ClearCondition));
		Assert.Equal(new[] { "PitcherSelectScene", "MenuScene", "MenuScene", "PitcherSelectScene" },
			new[] { "GameScene9", "ButterEditScene", "PracticeScene", "TitleScene" }.Select(Define.BackScene));
		// The threshold at 125 is inclusive: 125 gives 50 points, while 124.9 on another stage
		// gives 9.
		Assert.Equal(50, Define.GetPoint("GameScene3", 125f));
		Assert.Equal(9, Define.GetPoint("GameScene1", 124.9f));
		Assert.Equal(-1, Define.GetPoint("PracticeScene", 100f));
		Assert.Equal(new[] { 50, 250, 250, 50, 250 }, new[] { 1, 2, 3, 4, 9 }.Select(Define.PowerLimit));
		Assert.Equal(new[] { 3, 10, 10, 3, 10 }, new[] { 1, 2, 3, 4, 9 }.Select(Define.SwingSpeedLimit));
		Assert.Equal(new[] { 5, 30, 30, 5, 30 }, new[] { 1, 2, 3, 4, 9 }.Select(Define.UpperSwingLimit));
		Assert.Equal(new[] { "Material/BatMat", "Material/Bat4Mat", "" }, new[] { 1, 4, 9 }.Select(Define.batMaterial));
		// Bat5 gives -1 where the others give a price.
		Assert.Equal(new[] { 0, 1500, 500, 50, -1 }, new[] { "Bat1", "Bat2", "Bat3", "Bat4", "Bat5" }.Select(Define.BatBuyPoint));
	}

	/// <summary>
	/// Starts from the prepared save and goes from the title to ButterEditScene.
	/// </summary>
	static Play Edit(System.Action<UserData> setup)
	{
		Play p = new Play(setup);
		p.Run("wait 0.1", "load ButterEditScene", "wait 0.1");
		return p;
	}

	[Fact]
	public void PowerCostsTenBelowFiftyThenOneMorePerStepAndTooFewPointsBuyNothing()
	{
		using (Play p = Edit(u => { u.maxPower = 49; u.point = 40; u.currentBat = 2; }))
		{
			// Below 50 a step costs 10; from 50 on, step n costs n-39, so 40 points go 30, 19, 7
			// for powers 50, 51, 52.
			Assert.Equal("(Next:10pt)", Play.Text("NextPower"));
			p.Run("send PowPlus OnClick");
			Assert.Equal(30, p.User.point);
			Assert.Equal(50, p.User.maxPower);
			Assert.Equal("(Next:11pt)", Play.Text("NextPower"));
			p.Run("send PowPlus OnClick");
			Assert.Equal(19, p.User.point);
			Assert.Equal("(Next:12pt)", Play.Text("NextPower"));
			// The fourth click would cost 13, more than the 7 left, so maxPower stays at 52.
			p.Run("send PowPlus OnClick", "send PowPlus OnClick");
			Assert.Equal(7, p.User.point);
			Assert.Equal(52, p.User.maxPower);
		}
	}

	[Fact]
	public void SpeedAndUpswingCostTenTimesTheNextStepAndStopAtTheBatsLimit()
	{
		using (Play p = Edit(u => { u.maxSwingspeed = 2; u.maxUpperSwing = 4; u.point = 100; }))
		{
			// Speed 2 to 3 costs 30 and upswing 4 to 5 costs 50, ten times the step reached.
			Assert.Equal("(Next:30pt)", Play.Text("NextSpeed"));
			p.Run("send SpeedPlus OnClick", "send SpeedPlus OnClick");
			Assert.Equal(70, p.User.point);
			Assert.Equal(3, p.User.maxSwingspeed);
			// The second speed click buys nothing: 3 is this bat's speed cap.
			Assert.Equal("(Next:-)", Play.Text("NextSpeed"));
			p.Run("send UpperPlus OnClick");
			Assert.Equal(20, p.User.point);
			Assert.Equal("(Next:-)", Play.Text("NextUpper"));
		}
	}

	[Fact]
	public void CurrentValuesStayWithinTheCapsAndArePulledDownToTheBatsLimits()
	{
		using (Play p = Edit(u => { u.maxPower = 3; u.maxSwingspeed = 2; u.maxUpperSwing = 30; u.upperSwing = 20; }))
		{
			// maxUpperSwing 30 is shown as the bat's limit of 5, and upperSwing 20 is lowered to
			// match.
			Assert.Equal("5", Play.Text("MaxUpper"));
			Assert.Equal(5, p.User.upperSwing);
			// Three clicks cannot raise power above maxPower, which is 3.
			p.Run("send CurrentPowPlus OnClick", "send CurrentPowPlus OnClick", "send CurrentPowPlus OnClick");
			Assert.Equal(3, p.User.power);
			p.Run("drag SpeedSlider 200 0");
			Assert.Equal(2, p.User.swingSpeed);
			// A swingSpeed of 2 sits at two thirds of the slider.
			Assert.Equal(2 / 3f, Play.Get<UISlider>("SpeedSlider").sliderValue);
			p.Run("send CurrentUpperMinus OnClick");
			Assert.Equal("4", Play.Text("Upper"));
		}
	}

	[Theory]
	[InlineData("ファール", "contact Faul")]
	[InlineData("ファール", "tap|contact Bat|wait 0.5|contact Faul|wait 1")]
	[InlineData("場外ホームラン!!", "tap|contact Bat|wait 0.5|contact OutSideHomeRun|wait 1")]
	[InlineData("ホームラン!", "tap|contact Bat|wait 0.5|contact HomerunZone|leave HomerunZone|contact Floor")]
	[InlineData("ヒット", "tap|contact Bat|wait 0.5|contact Floor")]
	[InlineData("ボール", "ball|contact ThrouZone|contact Floor")]
	[InlineData("ストライク", "tap|contact ThrouZone|contact Floor")]
	public void OutcomeOfAPitch(string state, string commands)
	{
		using (Play p = new Play())
		{
			p.Stage();
			p.Run("wait 2");
			// "ball" is not an engine command; it sets the scene's isBall flag directly before the
			// contacts that follow.
			foreach (string command in commands.Split('|'))
				if (command == "ball") Play.Get<BlackBoard>("SceneManager").isBall = true;
				else p.Run(command);
			p.Run("wait 0.1");
			Assert.Equal(state, Play.Text("State"));
		}
	}
}
