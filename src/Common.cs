/*
 * Keeps one persistent Common object holding the player's UserData and the current bat material
 * across scene loads. At startup a coroutine reads the save file, decrypts it with AES and maps
 * the JSON to UserData. It then loads the bat material, unlocks the title's TaptoStart button and
 * sets initProcessEnd. On pause and quit the data is serialized, encrypted and written back to the
 * same file.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.IO;
using System.Text;

public class Common : MonoBehaviour
{

	//ユーザーのデータ
	[HideInInspector]
	public UserData userData;
	//各サイズのバットを表すマテリアル
	[HideInInspector]
	public Material batMaterial;

	//バットの読み込みフラグ
	[HideInInspector]
	public bool isBatLoading;

	//初期化完了フラグ
	[HideInInspector]
	public bool initProcessEnd;

	[HideInInspector]
	public static bool created = false;
	
	// Use this for initialization
	void Awake()
	{
		// The static created flag lets only the first instance persist across loads; later copies
		// are destroyed.
		if (!created) {
			DontDestroyOnLoad (gameObject);
			created = true;
		} else {
			Destroy (gameObject);
		}

		//先にユーザー情報を作成する
		userData = new UserData ();
		StartCoroutine(initProcess());
		
		DontDestroyOnLoad (this);
	}
	
	private IEnumerator initProcess()
	{
		try
		{
			string filePath = Application.persistentDataPath + "/filename";
			
			// When no save exists, endProcess writes the default data first, so the read below
			// finds a file.
			if (!File.Exists(filePath))
			{
				endProcess ();
			}
			
			//暗号化したJsonを読み込む
			string AESJson = File.ReadAllText(filePath, Encoding.UTF8);
			AES aes = new AES();
			//復号化
			string json = aes.DecryptRJ256(AESJson);
			
			userData = JsonMapper.ToObject<UserData>(json);
		}
		catch (System.Exception e)
		{
			Debug.LogError(e.ToString());
		}
		
		//各サイズと、現在のバットの材質を読み込む
		yield return StartCoroutine(BatLoad ());

		GameObject tapBtn = GameObject.Find ("TaptoStart");
		if(null != tapBtn)
		{
			tapBtn.GetComponent<TitleTap>().UnLockButton();
		}

		initProcessEnd = true;
	}
	
	private void endProcess()
	{
		if (userData == null) {
			userData = new UserData();
		}
		try
		{
			string filePath = Application.persistentDataPath + "/filename";
			string json = JsonMapper.ToJson (userData);
			AES aes = new AES ();
			string AESJson = aes.EncryptRJ256 (json);
			File.WriteAllText (filePath, AESJson);
		}
		catch (System.Exception e)
		{
			Debug.LogError(e.ToString());
		}
	}
	
	private void firstLoad()
	{
		
	}
	
	void OnApplicationPause()
	{
		endProcess ();
	}
	
	void OnApplicationQuit()
	{
		endProcess();
	}

	private string sKey = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
	private string sIV = "REPLACE_WITH_32_CHAR_SECRET_IV!!";
	
	public IEnumerator BatLoad()
	{
		// Resources.Load is synchronous, so isBatLoading is true only during this call.
		isBatLoading = true;
		batMaterial = (Material)Resources.Load (Define.batMaterial(userData.currentBat));
		isBatLoading = false;
		yield return null;
	}
}
