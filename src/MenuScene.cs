/*
 * A left click picks a menu item by raycast from the camera, lights only that item's spotlight and
 * starts turning its model. The previously chosen model turns back. Update shares selectMenuModel,
 * beforeSelectModel and time between the click branch and the per-frame turn. After one second the
 * scene named after the item loads.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour {

	public Camera camera;
	Transform selectMenuModel;
	Transform beforeSelectModel;
	string SelectMenu;
	Light[] lights;
	float time;
	// Use this for initialization
	void Start () {
		// Collects the lights under this object once, so each click can switch all of them off
		// before lighting the chosen one.
		lights = transform.GetComponentsInChildren<Light>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray = new Ray();
			RaycastHit hit = new RaycastHit();
			ray = camera.ScreenPointToRay(Input.mousePosition);
			
			//ヒットしたかどうか
			if(Physics.Raycast(ray.origin,ray.direction,out hit, Mathf.Infinity)){
				//ヒットした場所のシーン変える
				// The scene loads once the model has turned, below.
				SelectMenu = hit.collider.gameObject.name;

				//Menuのモデルを動かしたい
				foreach(Light light in lights){
					light.enabled = false;
				}
				hit.transform.FindChild("Spotlight").GetComponent<Light>().enabled = true;
				Transform model = hit.transform.FindChild(hit.collider.gameObject.name + "Model");

				if(selectMenuModel != null && model != selectMenuModel){
					//前のモデルを戻したい
					beforeSelectModel = selectMenuModel;
				}
				selectMenuModel = model;
				// Restarts the one-second turn; Slerp clamps its factor, so time values from 0 to
				// 1 cover the full swing.
				time = 0;
			}
			
		}

		if(selectMenuModel != null){
			time += Time.deltaTime;
			selectMenuModel.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0f,180f,0f))
			                                            ,time);
			if(beforeSelectModel != null){
				beforeSelectModel.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler(new Vector3(0f,0f,0f)),time);
			}
			// Once time reaches 1, an item named X loads the scene XScene.
			if(time >= 1f){
				Application.LoadLevel(SelectMenu + "Scene");
			}
		}
	}
}
