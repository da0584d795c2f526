/*
 * Holds fixed game tables. For each stage scene they give the clear condition, the point
 * multiplier and the return scene; for each bat number, the stat limits, material path and price.
 * Most lookups log an unknown key and return a fallback value.
 */
using UnityEngine;

public static class Define
{
	public static int ClearCondition(string SceneName)
	{
		switch (SceneName) {
		case "GameScene1":
			return 1;
		case "GameScene2":
			return 2;
		case "GameScene3":
			return 3;
		case "GameScene4":
			return 3;
		case "GameScene5":
			return 3;
		case "GameScene6":
			return 3;
		case "GameScene7":
			return 4;
		case "GameScene8":
			return 2;
		case "GameScene9":
			return 3;
		case "GameScene10":
			return 4;
		case "GameScene11":
			return 4;
		case "GameScene12":
			return 4;
		case "GameScene13":
			return 4;
		case "GameScene14":
			return 5;
		case "GameScene15":
			return 5;
		}
		// Unknown scene names fall back to a condition of 4.
		Debug.LogError(SceneName);
		return 4;
	}

	public static string BackScene(string currentScene)
	{
		// Stage scenes return to PitcherSelectScene and menu sub-screens to MenuScene; any other
		// name, TitleScene included, also goes to PitcherSelectScene.
		switch (currentScene) {
		case "GameScene1":
		case "GameScene2":
		case "GameScene3":
		case "GameScene4":
		case "GameScene5":
		case "GameScene6":
		case "GameScene7":
		case "GameScene8":
		case "GameScene9":
		case "GameScene10":
		case "GameScene11":
		case "GameScene12":
		case "GameScene13":
		case "GameScene14":
		case "GameScene15":
			return "PitcherSelectScene";
		case "PitcherSelectScene":
		case "SettingScene":
		case "ButterEditScene":
		case "PracticeScene":
			return "MenuScene";
		default:
			return "PitcherSelectScene";
		}
	}

	public static int GetPoint(string SceneName, float totalDistance)
	{
		// Points are the distance times a stage factor, rounded down; 130 in GameScene2 gives
		// floor(32.5) = 32.
		switch (SceneName) {
		case "GameScene1":
			return Mathf.FloorToInt(totalDistance * 0.08f);
		case "GameScene2":
			return Mathf.FloorToInt(totalDistance * 0.25f);
		case "GameScene3":
			return Mathf.FloorToInt(totalDistance * 0.4f);
		case "GameScene4":
			return Mathf.FloorToInt(totalDistance * 0.6f);
		case "GameScene5":
			return Mathf.FloorToInt(totalDistance * 0.8f);
		case "GameScene6":
			return Mathf.FloorToInt(totalDistance * 1f);
		case "GameScene7":
			return Mathf.FloorToInt(totalDistance * 1.2f);
		case "GameScene8":
			return Mathf.FloorToInt(totalDistance * 1.0f);
		case "GameScene9":
			return Mathf.FloorToInt(totalDistance * 1.2f);
		case "GameScene10":
			return Mathf.FloorToInt(totalDistance * 1.5f);
		case "GameScene11":
			return Mathf.FloorToInt(totalDistance * 1.8f);
		case "GameScene12":
			return Mathf.FloorToInt(totalDistance * 2f);
		case "GameScene13":
			return Mathf.FloorToInt(totalDistance * 2.2f);
		case "GameScene14":
			return Mathf.FloorToInt(totalDistance * 2.4f);
		case "GameScene15":
			return Mathf.FloorToInt(totalDistance * 2.5f);
		}
		// -1 marks an unknown scene.
		Debug.LogError(SceneName);
		return -1;
	}

	public static int PowerLimit(int currentBat)
	{
		// Bats 1 and 4 share the low caps (power 50, speed 3, upper 5), and bats 2 and 3 share the
		// high ones (250, 10, 30). Unknown numbers are logged and get the high caps. ButterEdit
		// divides by these values, so they must stay non-zero.
		switch (currentBat) {
		case 1:
			return 50;
		case 2:
			return 250;
		case 3:
			return 250;
		case 4:
			return 50;
		}
		Debug.LogError("NotFindBatNum:" + currentBat);
		return 250;
	}

	public static int SwingSpeedLimit(int currentBat)
	{
		switch (currentBat) {
		case 1:
			return 3;
		case 2:
			return 10;
		case 3:
			return 10;
		case 4:
			return 3;
		}
		Debug.LogError("NotFindBatNum:" + currentBat);
		return 10;
	}

	public static int UpperSwingLimit(int currentBat)
	{
		switch (currentBat) {
		case 1:
			return 5;
		case 2:
			return 30;
		case 3:
			return 30;
		case 4:
			return 5;
		}
		Debug.LogError("NotFindBatNum:" + currentBat);
		return 30;
	}

	public static string batMaterial(int currentBat)
	{
		switch (currentBat)
		{
		case 1:
			return "Material/BatMat";
		case 2:
			return "Material/Bat2Mat";
		case 3:
			return "Material/Bat3Mat";
		case 4:
			return "Material/Bat4Mat";
		}
		return string.Empty;
	}

	/// <summary>
	/// Price in points by bat name; -1 for an unknown name.
	/// </summary>
	public static int BatBuyPoint(string batName)
	{
		switch (batName)
		{
		case "Bat1":
			return 0;
		case "Bat2":
			return 1500;
		case "Bat3":
			return 500;
		case "Bat4":
			return 50;
		}

		return -1;
	}
}
