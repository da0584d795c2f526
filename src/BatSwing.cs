/*
 * Swings the bat on the first tap and knocks the ball away when they collide. Start folds the
 * player's UserData stats into power, swing speed and upward lift, applies the chosen bat's
 * material, and enables the capsule or box collider for that bat. FixedUpdate rotates the bat each
 * physics step until its yaw falls between 41 and 100 degrees; any later tap runs time at 4x until
 * BlackBoard.isEnd. On contact the ball's reflected travel direction gets an impulse and gravity,
 * and the active collider is turned off so the ball is struck once.
 */
using UnityEngine;

public class BatSwing : MonoBehaviour {

	//バットを回転させる力を打つポジションに向かって進ませる力と上に上げる力に調整する。

	public Vector3 center;

	float power = 0.00115f;

	float speed = 8f;

	bool startFlag = false;

	BlackBoard blackBoard;

	float time = 0;

	float upperSwing = 1f;

	private AudioClip hitSe;

	private SE se;

	int batSelect;

	bool isFirst = true;


	// Use this for initialization
	void Start () {

		Time.timeScale = 1f;


		rigidbody.centerOfMass = center;	

		blackBoard = GameObject.Find("SceneManager").GetComponent<BlackBoard>();

		GameObject common = GameObject.Find("Common");

		if(common == null){
			common = Instantiate(Resources.Load("Common")) as GameObject;
			common.name = "Common";
		}


		Common commonScript = common.GetComponent<Common>();
		
		UserData userData = commonScript.userData;

		// A power stat of 15, for example, adds 0.00015, giving 0.0013.
		power += userData.power / 100000f;
		speed += userData.swingSpeed;
		upperSwing += userData.upperSwing;
		hitSe = Resources.Load("SE/hit") as AudioClip;
		se  = GameObject.Find ("SE").GetComponent<SE>();

		batSelect = userData.currentBat;

		//バットマテリアルを適応
		gameObject.GetComponent<MeshRenderer>().material = commonScript.batMaterial;

		//当たり判定を指定したものに切り替える
		switch(batSelect){
			case 1:
			case 3:
				gameObject.GetComponent<CapsuleCollider>().enabled = true;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				break;
		case 2:
		case 4:
				gameObject.GetComponent<BoxCollider>().enabled = true;
				gameObject.GetComponent<CapsuleCollider>().enabled = false;
				break;
			default:
				gameObject.GetComponent<CapsuleCollider>().enabled = true;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				break;
		}




	}
	
	// Update is called once per frame
	void Update () {

		//最初にタップしたときにバットを振る
		if(isFirst && Input.GetMouseButtonDown(0)){
			isFirst = false;
			startFlag = true;


			GameObject.Find("SceneManager").GetComponent<BlackBoard>().isBall = false;

		}else if(!isFirst && Input.GetMouseButtonDown(0)){
			Time.timeScale = 4f;
		}else if(blackBoard.isEnd){
			Time.timeScale = 1f;
		}
	}

	void FixedUpdate () {
		if(startFlag){
			time += Time.deltaTime/1000;
			// Each step subtracts speed degrees of yaw and speed*0.1+0.1 degrees of pitch; at the
			// base speed of 8 that is 8 and 0.9.
			rigidbody.MoveRotation(Quaternion.Euler(transform.rotation.eulerAngles - new Vector3((speed * 0.1f)+ 0.1f,speed,0)));
		}

		//目標値
		if(transform.eulerAngles.y < 100.0f){
			if(transform.eulerAngles.y > 41.0f){
				startFlag = false;
			}
		}


	}

	void OnCollisionEnter(Collision info){
		se.PlayOneShot(hitSe);
		blackBoard.isHit = true;
		blackBoard.homePos = info.transform.position;
		GameObject ball = GameObject.Find("Ball");
		Ball ballScript = ball.GetComponent<Ball>();
		Vector3 direction = ball.transform.position - ballScript.beforePos;
		// Adding upperSwing/5 to y and z lifts the shot before it is reflected off the contact
		// normal.
		ball.rigidbody.AddForce(Vector3.Reflect(direction + new Vector3(0,upperSwing/5,upperSwing/5),info.contacts[0].normal) * power,ForceMode.Impulse);
		ball.rigidbody.useGravity = true;

		switch(batSelect){
			case 1:
			case 3:
			default:
				gameObject.GetComponent<CapsuleCollider>().enabled = false;
				break;
		case 2:
		case 4:
				gameObject.GetComponent<BoxCollider>().enabled = false;
				break;
		}


	}
}
