/*
 * Every frame, including in the editor, forces the NGUI UIRoot into fixed-size scaling and sets
 * its height so a manualWidth×manualHeight layout fits the screen. Screens narrower than the
 * target aspect get a taller height, and the minimum and maximum height limits are opened fully.
 */
using UnityEngine;
[ExecuteInEditMode]

public class UIRootScale : MonoBehaviour
{
    private UIRoot uiRoot_;
    public int manualWidth = 1280;
    public int manualHeight = 720;
	/// <summary>
	/// Screen pixels per UIRoot unit of height, or 1 when no UIRoot was found.
	/// </summary>
	public float ratio { get { return uiRoot_ ? (float)Screen.height / (float)uiRoot_.manualHeight : 1f; } }

	//NGUIのUIRootスクリプト初期化
    void Awake()
    {
        uiRoot_ = GetComponent<UIRoot>();
    }

    //NGUIの常時実行
    void Update()
    {
        // Skips the frame when there is no UIRoot or either target size is not positive.
        if (!uiRoot_ || manualWidth <= 0 || manualHeight <= 0)
        {
            return;
        }

		//手動の大きさを変更
        int scaleHeight = manualHeight;

		//実際の画面サイズと目標サイズの比率を出し、高い方に合わせる
        float scale = (float)Screen.height * (float)manualWidth / ((float)Screen.width * (float)manualHeight);
        // With a 1280×720 target, a 1024×768 screen gives scale 1.333 and height 960, while
        // 1920×1080 gives 1 and keeps 720.
        if (scale > 1f)
        {
            scaleHeight = (int)(scaleHeight * scale);
        }

		//サイズ計算方式修正
        if (uiRoot_.scalingStyle != UIRoot.Scaling.FixedSize)
        {
            uiRoot_.scalingStyle = UIRoot.Scaling.FixedSize;
        }

		//大きさ修正の値調整
        if (uiRoot_.manualHeight != scaleHeight)
        {
            uiRoot_.manualHeight = scaleHeight;
        }

		//最低の大きさ修正の値調整
        if (uiRoot_.minimumHeight > 1)
        {
            // Lowers the minimum to 1 so it cannot override the computed height.
            uiRoot_.minimumHeight = 1;
        }

		//最大の大きさ修正の値調整
        if (uiRoot_.maximumHeight < int.MaxValue)
        {
            // Raises the maximum as far as int allows for the same reason.
            uiRoot_.maximumHeight = int.MaxValue;
        }
    }
}
