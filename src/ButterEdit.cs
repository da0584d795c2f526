/*
 * Drives the batter upgrade screen: points buy increases to the maximum power, swing speed and
 * upper-swing stats, and sliders choose the current value of each stat up to that maximum. Every
 * slider holds a stat as a fraction of the current bat's limit from Define, so value = stat /
 * limit and stat = round(value × limit). Start must run first, because it caches Common, the
 * labels and the sliders, clamps the stats to the bat's limits and marks the selected bat. The
 * plus, minus and slider-change handlers then read and write common.userData directly.
 */
using UnityEngine;

public class ButterEdit : MonoBehaviour {

	private Common common;

	/// <summary>
	/// Sliders showing each purchased maximum as a fraction of the bat limit.
	/// </summary>
	private UISlider MaxPowSli;
	private UISlider MaxSpeedSli;
	private UISlider MaxUpperSli;

	private UILabel pointLabel;

	private UILabel MaxpowerLabel;
	private UILabel MaxspeedLabel;
	private UILabel MaxupperLabel;

	private UILabel NextPowerLabel;
	private UILabel NextSpeedLabel;
	private UILabel NextUpperLabel;

	//スライダー
	private UISlider PowSli;
	private UISlider SpeedSli;
	private UISlider UpperSli;

	//数値ラベル
	private UILabel powerLabel;
	private UILabel speedLabel;
	private UILabel upperLabel;

	//スライダー値
	private float pow;
	private float speed;
	private float upper;

	//成長上限
	private int currentMaxPower;
	/// <summary>
	/// Usable maximums with the current bat: the purchased maximum, capped at the bat's limit.
	/// </summary>
	private int currentMaxSpeed;
	private int currentMaxUpper;

	// Use this for initialization
	public void Start () {
		// GameObject.Find returns null for a missing name, so Common and every named UI object
		// must exist when this runs, or the chained GetComponent throws.
		this.common = GameObject.Find("Common").GetComponent<Common>();

		MaxPowSli = GameObject.Find("MaxPowerSlider").GetComponent<UISlider>();
		MaxSpeedSli = GameObject.Find("MaxSpeedSlider").GetComponent<UISlider>();
		MaxUpperSli = GameObject.Find("MaxUpperSlider").GetComponent<UISlider>();
		pointLabel = GameObject.Find("Point").GetComponent<UILabel>();
		pointLabel.text = common.userData.point.ToString();

		// If the purchased maximum exceeds the bat's limit, the usable maximum drops to that limit
		// and the current stat is lowered to fit. For example, maxPower 120 with bat 1 (limit 50)
		// gives 50, and a power of 80 becomes 50.
		if(common.userData.maxPower <= Define.PowerLimit(common.userData.currentBat))
		{
			this.currentMaxPower = common.userData.maxPower;
		}else
		{
			this.currentMaxPower = Define.PowerLimit(common.userData.currentBat);
			if(common.userData.power > this.currentMaxPower)
			{
				common.userData.power = this.currentMaxPower; 
			}
		}
		if(common.userData.maxSwingspeed <= Define.SwingSpeedLimit(common.userData.currentBat))
		{
			this.currentMaxSpeed = common.userData.maxSwingspeed;
		}else
		{
			this.currentMaxSpeed = Define.SwingSpeedLimit(common.userData.currentBat);
			if(common.userData.swingSpeed > this.currentMaxSpeed)
			{
				common.userData.swingSpeed = this.currentMaxSpeed; 
			}
		}
		if(common.userData.maxUpperSwing <= Define.UpperSwingLimit(common.userData.currentBat))
		{
			this.currentMaxUpper = common.userData.maxUpperSwing;
		}else
		{
			this.currentMaxUpper = Define.UpperSwingLimit(common.userData.currentBat);
			if(common.userData.upperSwing > this.currentMaxUpper)
			{
				common.userData.upperSwing = this.currentMaxUpper; 
			}
		}

		//数値ラベル
		MaxpowerLabel = GameObject.Find("MaxPower").GetComponent<UILabel>();
		MaxpowerLabel.text = this.currentMaxPower.ToString();
		MaxspeedLabel = GameObject.Find("MaxSpeed").GetComponent<UILabel>();
		MaxspeedLabel.text = this.currentMaxSpeed.ToString();
		MaxupperLabel = GameObject.Find("MaxUpper").GetComponent<UILabel>();
		MaxupperLabel.text = this.currentMaxUpper.ToString();

		//Next
		NextPowerLabel = GameObject.Find("NextPower").GetComponent<UILabel>();
		// Power's next cost: a dash at the bat limit, a flat 10 below 50, and otherwise maxPower +
		// 1 + 10 − 50, so a maxPower of 60 costs 21 points.
		if(common.userData.maxPower >= Define.PowerLimit(common.userData.currentBat))
		{
			NextPowerLabel.text = "(Next:-)";
		}else if(common.userData.maxPower < 50)
		{
			NextPowerLabel.text = "(Next:10pt)";
		}else
		{
			NextPowerLabel.text = "(Next:" + (common.userData.maxPower + 1 + 10 - 50).ToString() + "pt)";
		}
		NextSpeedLabel = GameObject.Find("NextSpeed").GetComponent<UILabel>();
		// Speed and upper swing cost ten times the next level; a maximum of 2 costs 30 points for
		// level 3.
		if(common.userData.maxSwingspeed < Define.SwingSpeedLimit(common.userData.currentBat))
		{
			NextSpeedLabel.text = "(Next:" + ((common.userData.maxSwingspeed + 1) * 10).ToString() + "pt)";
		}else
		{
			NextSpeedLabel.text = "(Next:-)";
		}
		NextUpperLabel = GameObject.Find("NextUpper").GetComponent<UILabel>();
		if(common.userData.maxUpperSwing < Define.UpperSwingLimit(common.userData.currentBat))
		{
			NextUpperLabel.text = "(Next:" + ((common.userData.maxUpperSwing + 1) * 10).ToString() + "pt)";
		}else
		{
			NextUpperLabel.text = "(Next:-)";
		}
		
		//成長スライダーの設定
		MaxPowSli.sliderValue = (float)currentMaxPower / (float)Define.PowerLimit(common.userData.currentBat);
		MaxSpeedSli.sliderValue = (float)currentMaxSpeed / (float)Define.SwingSpeedLimit(common.userData.currentBat);
		MaxUpperSli.sliderValue = (float)currentMaxUpper / (float)Define.UpperSwingLimit(common.userData.currentBat);
		
		//スライダーの処理
		this.PowSli = GameObject.Find("PowerSlider").GetComponent<UISlider>();
		this.SpeedSli = GameObject.Find("SpeedSlider").GetComponent<UISlider>();
		this.UpperSli = GameObject.Find("UpperSlider").GetComponent<UISlider>();
		
		//数値ラベル
		this.powerLabel = GameObject.Find("Power").GetComponent<UILabel>();
		this.powerLabel.text = common.userData.power.ToString();
		this.speedLabel = GameObject.Find("Speed").GetComponent<UILabel>();
		this.speedLabel.text = common.userData.swingSpeed.ToString();
		this.upperLabel = GameObject.Find("Upper").GetComponent<UILabel>();
		this.upperLabel.text = common.userData.upperSwing.ToString();

		// The current-value sliders use the same fraction, so one stat point equals a slider step
		// of 1 / limit.
		this.PowSli.sliderValue = (float)common.userData.power / (float)Define.PowerLimit(common.userData.currentBat);
		this.SpeedSli.sliderValue = (float)common.userData.swingSpeed / (float)Define.SwingSpeedLimit(common.userData.currentBat);
		this.UpperSli.sliderValue = (float)common.userData.upperSwing / (float)Define.UpperSwingLimit(common.userData.currentBat);

		// Only the button named after the equipped bat, such as Bat2Button for bat 2, is disabled
		// and marked as selected; all other child buttons are enabled.
		UIButton[] buyButtons = GameObject.Find ("BatList").transform.GetComponentsInChildren<UIButton>();
		foreach (UIButton batButton in buyButtons) {
			if(batButton.transform.name == "Bat"+common.userData.currentBat.ToString()+"Button")
			{
				batButton.isEnabled = false;
				batButton.GetComponentInChildren<UILabel>().text = "選択中";
			}else
			{
				batButton.isEnabled = true;
				batButton.GetComponentInChildren<UILabel>().text = "選択";
			}
		}

		GameObject.Find("Bat"+common.userData.currentBat.ToString()+"Button").GetComponent<UIButton>().isEnabled = false;


		// Scrolls the list so the equipped bat is in view, using the offsets from currentBatPos.
		GameObject.Find("BatList").transform.localPosition = currentBatPos(common.userData.currentBat);
	}

	/// <summary>
	/// Buys one point of maximum power. Below 50 it costs a flat 10; from 50 up to the bat limit it
	/// costs maxPower − 39, so 50 → 51 costs 11 and 99 → 100 costs 60. With too few points nothing
	/// changes.
	/// </summary>
	public void PowPlus()
	{
		if(common.userData.maxPower < 50)
		{
			if(common.userData.point >= 10)
			{
				common.userData.point -= 10;
				common.userData.maxPower += 1;
				pointLabel.text = common.userData.point.ToString();
				MaxPowSli.sliderValue = (float)common.userData.maxPower / (float)Define.PowerLimit(common.userData.currentBat);
				MaxpowerLabel.text = common.userData.maxPower.ToString();
				NextPowerLabel.text = "(Next:" + (common.userData.maxPower < 50 ? 10 : common.userData.maxPower + 1 + 10 - 50) + "pt)";
			}
			// Runs whether or not a point was bought; buying the 50th point on a bat whose limit
			// is 50 turns the label into a dash.
			if(common.userData.maxPower >= Define.PowerLimit(common.userData.currentBat))
			{
				NextPowerLabel.text = "(Next:-)";
			}
		}else if(common.userData.maxPower < Define.PowerLimit(common.userData.currentBat))
		{
			if(common.userData.point >= (common.userData.maxPower + 1 + 10 - 50))
			{
				if(common.userData.maxPower < Define.PowerLimit(common.userData.currentBat))
				{
					common.userData.point -= common.userData.maxPower + 1 + 10 - 50;
					common.userData.maxPower += 1;
					pointLabel.text = common.userData.point.ToString();
					MaxPowSli.sliderValue = (float)common.userData.maxPower / (float)Define.PowerLimit(common.userData.currentBat);
					MaxpowerLabel.text = common.userData.maxPower.ToString();
					if(common.userData.maxPower >= Define.PowerLimit(common.userData.currentBat))
					{
						NextPowerLabel.text = "(Next:-)";
					}else
					{
						NextPowerLabel.text = "(Next:" + (common.userData.maxPower + 1 + 10 - 50) + "pt)";
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Buys one level of maximum swing speed for (maxSwingspeed + 1) × 10 points, only while below
	/// the bat limit. Going from 2 to 3 costs 30, and on bat 1 (limit 3) the label then shows a
	/// dash.
	/// </summary>
	public void SpeedPlus()
	{
		if(common.userData.point >= (common.userData.maxSwingspeed + 1) * 10)
		{
			if(common.userData.maxSwingspeed < Define.SwingSpeedLimit(common.userData.currentBat))
			{
				common.userData.point -= (common.userData.maxSwingspeed + 1) * 10;
				common.userData.maxSwingspeed += 1;
				pointLabel.text = common.userData.point.ToString();
				MaxSpeedSli.sliderValue = (float)common.userData.maxSwingspeed / (float)Define.SwingSpeedLimit(common.userData.currentBat);
				MaxspeedLabel.text = common.userData.maxSwingspeed.ToString();
				if(common.userData.maxSwingspeed >= Define.SwingSpeedLimit(common.userData.currentBat))
				{
					NextSpeedLabel.text = "(Next:-)";
				}else
				{
					NextSpeedLabel.text = "(Next:" + ((common.userData.maxSwingspeed + 1) * 10) + "pt)";
				}
			}
		}
	}
	
	/// <summary>
	/// Same rule as SpeedPlus for upper swing: going from 4 to 5 costs 50 points and reaches bat
	/// 1's limit of 5.
	/// </summary>
	public void UpperPlus()
	{
		if(common.userData.point >= (common.userData.maxUpperSwing + 1) * 10)
		{
			if(common.userData.maxUpperSwing < Define.UpperSwingLimit(common.userData.currentBat))
			{
				common.userData.point -= (common.userData.maxUpperSwing + 1) * 10;
				common.userData.maxUpperSwing += 1;
				pointLabel.text = common.userData.point.ToString();
				MaxUpperSli.sliderValue = (float)common.userData.maxUpperSwing / (float)Define.UpperSwingLimit(common.userData.currentBat);
				MaxupperLabel.text = common.userData.maxUpperSwing.ToString();
				if(common.userData.maxUpperSwing >= Define.UpperSwingLimit(common.userData.currentBat))
				{
					NextUpperLabel.text = "(Next:-)";
				}else
				{
					NextUpperLabel.text = "(Next:" + ((common.userData.maxUpperSwing + 1) * 10) + "pt)";
				}
			}
		}
	}

	/// <summary>
	/// Moves the power slider by one stat point, which is 1 / limit of its range (0.02 with a limit
	/// of 50). PowSliderChange does the conversion to a stat.
	/// </summary>
	public void CurrentPowPlus()
	{
		PowSli.sliderValue += 1f / Define.PowerLimit(common.userData.currentBat);
	}

	public void CurrentPowMinus()
	{
		PowSli.sliderValue -= 1f /  Define.PowerLimit(common.userData.currentBat);
	}
	
	/// <summary>
	/// Same one-point step for swing speed; with a limit of 10 a step is 0.1.
	/// </summary>
	public void CurrentSpeedPlus()
	{
		SpeedSli.sliderValue += 1f / Define.SwingSpeedLimit(common.userData.currentBat);
	}
	
	public void CurrentSpeedMinus()
	{
		SpeedSli.sliderValue -= 1f / Define.SwingSpeedLimit(common.userData.currentBat);
	}
	
	/// <summary>
	/// Same one-point step for upper swing; with a limit of 30 a step is about 0.033.
	/// </summary>
	public void CurrentUpperPlus()
	{
		UpperSli.sliderValue += 1f / Define.UpperSwingLimit(common.userData.currentBat);
	}
	
	public void CurrentUpperMinus()
	{
		UpperSli.sliderValue -= 1f / Define.UpperSwingLimit(common.userData.currentBat);
	}

	//用途のある値で計算しなおす　特にswingSpeedとか
	public void PowSliderChange()
	{
		// Returns early until Start has set common. Power becomes round(value × limit), capped at
		// maxPower, and the slider then snaps to that whole value. For example, limit 50 and
		// slider 0.3 give 15; with maxPower 12 the power is 12 and the slider moves to 0.24.
		if(this.common == null)return;
		if(common.userData.maxPower > Mathf.RoundToInt(this.PowSli.sliderValue * Define.PowerLimit(common.userData.currentBat)))
		{
			common.userData.power = Mathf.RoundToInt(this.PowSli.sliderValue * Define.PowerLimit(common.userData.currentBat));
		}else
		{
			common.userData.power = common.userData.maxPower;
		}

		PowSli.sliderValue = (float)common.userData.power / (float)Define.PowerLimit(common.userData.currentBat);
		this.powerLabel.text = common.userData.power.ToString();
	}
		
	public void SppedSliderChange()
	{
		if(this.common == null)return;
		// Same conversion for swing speed: limit 10 and slider 0.34 give 3, or maxSwingspeed if
		// that is lower, and the slider snaps to 0.3.
		if(common.userData.maxSwingspeed >= Mathf.RoundToInt(this.SpeedSli.sliderValue * Define.SwingSpeedLimit(common.userData.currentBat)))
		{
			common.userData.swingSpeed = Mathf.RoundToInt(this.SpeedSli.sliderValue * Define.SwingSpeedLimit(common.userData.currentBat));
		}else
		{
			common.userData.swingSpeed = common.userData.maxSwingspeed;
		}
		SpeedSli.sliderValue = (float)common.userData.swingSpeed / (float)Define.SwingSpeedLimit(common.userData.currentBat);
		this.speedLabel.text = common.userData.swingSpeed.ToString();
	}
	
	public void UpperSliderChange()
	{
		if(this.common == null)return;
		// Same conversion for upper swing, capped at maxUpperSwing.
		if(common.userData.maxUpperSwing >= Mathf.RoundToInt(this.UpperSli.sliderValue * Define.UpperSwingLimit(common.userData.currentBat)))
		{
			common.userData.upperSwing = Mathf.RoundToInt(this.UpperSli.sliderValue * Define.UpperSwingLimit(common.userData.currentBat));
		}else
		{
			common.userData.upperSwing = common.userData.maxUpperSwing;
		}
		this.UpperSli.sliderValue = (float)common.userData.upperSwing / (float)Define.UpperSwingLimit(common.userData.currentBat);
		this.upperLabel.text = common.userData.upperSwing.ToString();
	}

	/// <summary>
	/// Maps a bat number to the BatList x offset that brings it into view: bats 1 to 4 use 0, −6,
	/// −4 and −2, matching batListBtn's 2-unit steps and MoveBatListRange's range of −6 to 0. Any
	/// other number falls back to 0.
	/// </summary>
	private Vector3 currentBatPos(int batNum)
	{
		switch (batNum) {
		case 1:
			return new Vector3(0,0,0);
		case 2:
			return new Vector3(-6,0,0);
		case 3:
			return new Vector3(-4,0,0);
		case 4:
			return new Vector3(-2,0,0);
		}
		return new Vector3(0, 0, 0);
	}
	
}

public class MoveBatListRange : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame the object's x is held between −6 and 0; whenever it is clamped, y and z are
		// reset to 0 as well.
		if(gameObject.transform.localPosition.x > 0)
		{
			gameObject.transform.localPosition = Vector3.zero;
		}else if(gameObject.transform.localPosition.x < -6)
		{
			gameObject.transform.localPosition = new Vector3(-6,0,0);
		}
	}
}
