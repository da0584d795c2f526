/// <summary>
/// Plain data object for the player's progress and settings: bat flags, current bat, pitcherOpen,
/// swing stats with their max fields, points, lifetime tallies, sound toggles and a best home-run
/// count for each of fourteen stages. BatSwing reads the stats and the bat choice, SE reads SEON,
/// and Result updates point, pitcherOpen and the stage fields.
/// </summary>
public class UserData{

	public bool openBatNum2 = false;

	public bool openBatNum3 = false;
	
	public bool openBatNum4 = false;

	public int swingSpeed = 0;

	public int maxSwingspeed = 5;

	public double adjust = 0;

	public double maxDynamicVision = 0;

	public double dynamicVision = 0;

	public double maxAdjust = 0;

	public int totalStrikeNum = 0;

	public int totalFaulNum = 0;

	public int totalHomerunNum = 0;

	public int totalHitNum = 0;

	public double maxDistance = 0;

	public int pitcherOpen = 1;

	public bool openBatNum1 = true;

	public int currentBat = 1;

	public int power = 1;

	public int point = 0;

	public int maxPoint = 0;

	public int upperSwing = 1;

	public int maxUpperSwing = 1;

	public int maxPower = 1;

	public bool BGMON = true;

	public bool SEON = true;

	public int stage1 = 0;
	
	public int stage2 = 0;

	public int stage3 = 0;
	
	public int stage4 = 0;
	
	public int stage5 = 0;
	
	public int stage6 = 0;
	
	public int stage7 = 0;
	
	public int stage8 = 0;
	
	public int stage9 = 0;
	
	public int stage10 = 0;
	
	public int stage11 = 0;

	public int stage12 = 0;
	
	public int stage13 = 0;

	public int stage14 = 0;

}
