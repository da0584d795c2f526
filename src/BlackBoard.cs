using UnityEngine;

/// <summary>
/// Public fields are shared state for one swing; nothing here resets them between swings.
/// </summary>
public class BlackBoard : MonoBehaviour {
	public bool isHit = false; 			//バットに当たったかどうかの判定
	/// <summary>
	/// The distance is set by other scripts, since nothing in this class computes it.
	/// </summary>
	public float distance;				//着弾点
	public float tempDistance;			//一時的な着弾点
	public Vector3 homePos;				//ボールの最終着弾点
	public bool isBall;					//ボールが一定距離飛んだらtrue
	public bool isFaul; 				//ファールになったらtrue
	public bool isHomerun;				//ホームランになったらtrue
	public bool isEnd;					//ボールが画面上から消えたらtrue
	public bool isOutSideHomeRun;		//ボールが場外返しになったらtrue
}
