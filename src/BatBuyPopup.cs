using UnityEngine;

/// <summary>
/// The confirm button of a bat popup: a bat not yet open is bought for Define.BatBuyPoint, then the
/// open bat is equipped, its material reloaded and the batter edit screen drawn again.
/// </summary>
public class BatBuyPopup : MonoBehaviour {

	public int batNum;

	public GameObject delObj;

	public void OnClick(){
		Common common = GameObject.Find("Common").GetComponent<Common>();
		UserData userData = common.userData;

		//まだ開いていないバットは購入する
		if(!IsOpen(userData)){
			int batBuyPoint = Define.BatBuyPoint("Bat" + batNum.ToString());
			//ポイントが足りなければ何もしない
			if(userData.point < batBuyPoint){
				return;
			}
			userData.point -= batBuyPoint;
			Open(userData);
		}

		userData.currentBat = batNum;
		common.StartCoroutine(common.BatLoad());
		GameObject.Find("ButterEdit").GetComponent<ButterEdit>().Start();
		Destroy(delObj.gameObject);
	}

	bool IsOpen(UserData userData){
		switch(batNum){
		case 1:
			return userData.openBatNum1;
		case 2:
			return userData.openBatNum2;
		case 3:
			return userData.openBatNum3;
		case 4:
			return userData.openBatNum4;
		}
		return false;
	}

	void Open(UserData userData){
		switch(batNum){
		case 1:
			userData.openBatNum1 = true;
			break;
		case 2:
			userData.openBatNum2 = true;
			break;
		case 3:
			userData.openBatNum3 = true;
			break;
		case 4:
			userData.openBatNum4 = true;
			break;
		}
	}
}
