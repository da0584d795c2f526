// Stand-in for the NGUI user-interface library (not NGUI itself): the widgets the scripts use, with
// the events they rely on. host/ hands on the player's clicks and drags as NGUI's camera would.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour { }

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

/// <summary>A button that sends functionName to target when clicked.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;
	void OnClick() { target.SendMessage(functionName); }
}

/// <summary>Tells its receiver whenever its value, kept within 0..1, changes; a drag across its width moves it end to end.</summary>
public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	public float width = 200;
	float current;

	public float sliderValue
	{
		get { return current; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == current) return;
			current = v;
			if (eventReceiver != null) eventReceiver.SendMessage(functionName, v);
		}
	}
	void OnDrag(Vector2 delta) { sliderValue += delta.x / width; }
}

/// <summary>Starts as startsChecked; a click toggles it and tells its receiver.</summary>
public class UICheckbox : MonoBehaviour
{
	public bool startsChecked = true;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	bool state;

	public bool isChecked
	{
		get { return state; }
		set
		{
			if (value == state) return;
			state = value;
			if (eventReceiver != null) eventReceiver.SendMessage(functionName, value);
		}
	}
	void Start() { state = startsChecked; }
	void OnClick() { isChecked = !isChecked; }
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling { PixelPerfect, FixedSize, FixedSizeOnMobiles }
	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 720, minimumHeight = 320, maximumHeight = 1536;
}

/// <summary>A drag over this object moves target by the drag.</summary>
public class UIDragObject : MonoBehaviour
{
	public Transform target;
	void OnDrag(Vector2 delta) { target.localPosition += (Vector3)delta; }
}

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch { public GameObject current; }
	/// <summary>Gets the clicks that hit no widget.</summary>
	public static GameObject fallThrough;
	public static int currentTouchID;
	public static MouseOrTouch currentTouch;
}
