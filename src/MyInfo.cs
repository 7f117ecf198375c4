/*
 * Holds the game's shared player state in one component. It keeps in-memory counters for the
 * current stage, such as mission tallies, board row and column limits and various flags. Values
 * that must survive a restart (stage, jewels, item counts, scores, tutorials, language and sound
 * settings) are stored in PlayerPrefs. Callers reach it through the lazily created Instance, and
 * Awake keeps it alive across scene loads. Gameplay counts events with CheckMission, reads them
 * back with GetCheckMission and resets them with InitMissionCnt. Cloud save text arriving in
 * OnICloudDataLoadComplete overwrites the saved stage, jewels and item counts, then loads the
 * Intro scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyInfo : MonoBehaviour
{
	public string strVersion = "1.0.1(13)";

	public bool start;



	/// <summary>
	/// Filled on the first Instance access and cleared again in OnApplicationQuit.
	/// </summary>
	private static MyInfo m_Instance = null;
	/**
	 * 싱글톤 오브젝트.
	 * 프로그램 어디서도 Instance를 통해 접근 가능함. 
	 */
	public static MyInfo Instance
	{
		get {

			if (m_Instance == null) {
				// Prefers a MyInfo already present in a loaded scene. A new GameObject is made
				// only when none exists, and Unity runs its Awake as soon as the component is
				// added.
				m_Instance = FindObjectOfType(typeof(MyInfo)) as MyInfo;
				if (m_Instance == null) {
					m_Instance = new GameObject("MyInfo").AddComponent<MyInfo>();
				}
			}

			return m_Instance;
		}
	}

	/// <summary>
	/// Tallies for the current stage. Both mission methods map each nType code onto one of the 35
	/// slots: 1–6 go to 0–5; 11–61 to 6–11; 12–62 to 12–17; 13–63 to 18–23; then 100, 200, 300,
	/// 301, 210, 400, 401, 402, 7, 500 and 501 go to 24–34.
	/// </summary>
	public int[] m_nMissionCnt = new int[35];
	/// <summary>
	/// Indexed by column: holds the maximum row for each of 8 columns, and m_nRow2 is a second
	/// table of the same shape. m_nCol holds the maximum column for each of 9 rows.
	/// </summary>
	public int[] m_nRow = new int[8];
	public int[] m_nRow2 = new int[8];
	public int[] m_nCol = new int[9];

	public int m_nStage = 10;

	public int m_nTutoCnt = 0;

	public int m_nMissionBlockCnt_box = 0;
	public int m_nMissionBlockCnt_plate = 0;
	public int m_nMissionScore = 0;

	public int m_nCheckClearGrade = 0;


	public int[] m_ItemCount = new int[6];

	public int m_nArea = 0;

	public bool m_IsNext = false;
	public bool m_IsOkNext = false;

	public bool m_IsAlready = false;

	public bool m_IsAreaFirstClear = false;

	public bool m_IsStart = false;

	public int m_myinfoRealStage = 0;






	public Font myfont;

	public int m_nRealNowstage = -1;

	public int nJewel = 0;

	public string mapscene = string.Empty;
	public int nMaxStage = 900;

	public int feasystage = 1;
	public int measystage = 2;
	public int leasystage = 3;



	/*게임이 실행 되었을 때 처음 한번만 수행하는 함수*/
	void Awake()
	{
		// The as-cast yields null if the asset is missing or is not a Font.
		myfont = Resources.Load("Font/NotoSansCJKkr-Bold") as Font;
		// Scene names start at 1 while m_nArea starts at 0, so the default area gives "Map1".
		// Changing m_nArea later does not update this string.
		mapscene = string.Format("Map{0}", m_nArea + 1);
		// Keeps this GameObject across scene loads, so the in-memory tallies and flags persist
		// between scenes.
		DontDestroyOnLoad(this);
	}

	public bool bPaused = false;

	void OnApplicationQuit()
	{
		m_Instance = null;
	}


	/// <summary>
	/// A stored value of 1 means muted. Sources named BGM follow BGSound, and every other
	/// AudioSource follows EffSound.
	/// </summary>
	public void UpdateSound()
	{
		// FindObjectsOfTypeAll also returns inactive objects and loaded assets, so their mute
		// flags change too.
		AudioSource[] allAudioSources = Resources.FindObjectsOfTypeAll(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			if (audioS.name.CompareTo("BGM") == 0)
			{
				audioS.mute = IsBGSound == 1;
			}
		}

		allAudioSources = Resources.FindObjectsOfTypeAll(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			if (audioS.name.CompareTo("BGM") != 0)
			{
				audioS.mute = IsEffSound == 1;
			}
		}

		// NGUI's global UI sound volume follows the effect setting: 0 when EffSound is 1, full
		// volume otherwise.
		NGUITools.soundVolume = (IsEffSound == 1) ? 0.0f : 1.0f;
	}

	public void InitUpdateJewel()
	{
		SaveJewel = 0;
	}

	/// <summary>
	/// Reads and rewrites the PlayerPrefs total. A negative argument subtracts, with no lower
	/// bound.
	/// </summary>
	public void UpdateJewel(int _nJewel)
	{
		SaveJewel = SaveJewel + _nJewel;
	}
		
	/// <summary>
	/// A missing ItemCnt key reads as 0, so the first add simply stores _nCount.
	/// </summary>
	public void UpdateAddItemCount(int _nType, int _nCount)
	{
		int nCount = GetItemCount(_nType);
		SaveItemCnt(_nType, nCount + _nCount);
	}

	public void UpdateSubItemCount(int _nType, int _nCount)
	{
		int nCount = GetItemCount(_nType);
		// Clamps at zero: holding 2 and subtracting 5 stores 0, not -3.
		SaveItemCnt(_nType, Mathf.Max(0, (nCount - _nCount)));
	}


	/// <summary>
	/// Item counts live under keys ItemCnt0, ItemCnt1 and so on. An unset key returns 0.
	/// </summary>
	public int GetItemCount(int nType)
	{
		string key = string.Format("ItemCnt{0}", nType);
		return PlayerPrefs.GetInt(key);
	}

	public void SaveItemCnt(int nType, int nCnt)
	{
		string key = string.Format("ItemCnt{0}", nType);
		PlayerPrefs.SetInt(key, nCnt);
	}

	/// <summary>
	/// 1 mutes background music (see UpdateSound), and the unset default of 0 leaves it on.
	/// IsEffSound uses the same scheme for every other sound.
	/// </summary>
	public int IsBGSound
	{
		get { return PlayerPrefs.GetInt("BGSound"); }
		set { PlayerPrefs.SetInt("BGSound", value); }
	}

	public int IsEffSound
	{
		get { return PlayerPrefs.GetInt("EffSound"); }
		set { PlayerPrefs.SetInt("EffSound", value); }
	}

	public int GetTargetAdsCheckCount()
	{
		return PlayerPrefs.GetInt("TargetAdsCheckCount", 0);
	}

	public void SetTargetAdsCheckCount(int count)
	{
		PlayerPrefs.SetInt("TargetAdsCheckCount", count);
	}

	/// <summary>
	/// Per-stage flag of 0 or 1. The setter only ever writes 1, so nothing here clears it.
	/// </summary>
	public int GetFirstFlowerClear(int nStage)
	{
		return PlayerPrefs.GetInt(string.Format("FirstStageClear{0}", nStage), 0);
	}

	public void SetFirstFlowerClear(int nStage)
	{
		PlayerPrefs.SetInt(string.Format("FirstStageClear{0}", nStage), 1);
	}

	public int GetFirstAdsCheck(int nStage)
	{
		return PlayerPrefs.GetInt(string.Format("FirstAdsCheckNum{0}", nStage), 0);
	}

	public void SetFirstAdsCheck(int nStage)
	{
		PlayerPrefs.SetInt(string.Format("FirstAdsCheckNum{0}", nStage), 1);
	}


	/// <summary>
	/// Kept only in memory, unlike the PlayerPrefs-backed properties, so it starts at 0 on every
	/// launch.
	/// </summary>
	public int curGameRevivalCount
	{
		get;set;
	}

	public int SaveJewel
	{
		get { return PlayerPrefs.GetInt("SaveJewel"); }
		set { PlayerPrefs.SetInt("SaveJewel", value); }
	}


	/// <summary>
	/// Zeroes every mission tally so that counts from an earlier stage do not carry into the next
	/// one.
	/// </summary>
	public void InitMissionCnt()
	{
		for (int i = 0; i < m_nMissionCnt.Length; i++) {
			m_nMissionCnt [i] = 0;
		}
	}

	/*icloud load from Native Code*/
	public void OnICloudDataLoadComplete(string loadData)
	{
		Debug.Log("LOAD COMPLETE DATA = " + loadData);

		// Expects space-separated name_value tokens, e.g. "stage_12 cash_300 itemCount0_2". Each
		// value is the text after the first underscore.
		string[] strings = loadData.Split(' ');
		List<string> datas = new List<string>();
		for (int i = 0; i < strings.Length; i++)
		{
			datas.Add(strings[i]);
		}

		// Find returns the first token containing "stage". If none matches, the result is null and
		// the Split throws; int.Parse also throws on non-numeric text.
		string stageData = datas.Find(d => d.Contains("stage"));
		SaveStage = int.Parse(stageData.Split('_')[1]);

		string cashData = datas.Find(d => d.Contains("cash"));
		SaveJewel = int.Parse(cashData.Split('_')[1]);

		// Restores item types 0 through 5, the same indexes used by the ItemCnt keys.
		for (int i = 0; i <= 5; i++)
		{
			string itemCountStr = string.Format("itemCount{0}", i);

			string itemCount = datas.Find(d => d.Contains(itemCountStr));
			int cnt = int.Parse(itemCount.Split('_')[1]);
			SaveItemCnt(i, cnt);
		}

		// Control moves to the Intro scene only after all values are written.
		UnityEngine.SceneManagement.SceneManager.LoadScene("Intro");

	}

	/// <summary>
	/// Codes not in the mapping return 0.
	/// </summary>
	public int GetCheckMission(int nType)
	{
		if (nType == 1)
			return m_nMissionCnt [0];
		else if (nType == 2)
			return m_nMissionCnt [1];
		else if (nType == 3)
			return m_nMissionCnt [2];
		else if (nType == 4)
			return m_nMissionCnt [3];
		else if (nType == 5)
			return m_nMissionCnt [4];
		else if (nType == 6)
			return m_nMissionCnt [5];

		else if (nType == 11)
			return m_nMissionCnt [6];
		else if (nType == 21)
			return m_nMissionCnt [7];
		else if (nType == 31)
			return m_nMissionCnt [8];
		else if (nType == 41)
			return m_nMissionCnt [9];
		else if (nType == 51)
			return m_nMissionCnt [10];
		else if (nType == 61)
			return m_nMissionCnt [11];

		else if (nType == 12)
			return m_nMissionCnt [12];
		else if (nType == 22)
			return m_nMissionCnt [13];
		else if (nType == 32)
			return m_nMissionCnt [14];
		else if (nType == 42)
			return m_nMissionCnt [15];
		else if (nType == 52)
			return m_nMissionCnt [16];
		else if (nType == 62)
			return m_nMissionCnt [17];

		else if (nType == 13)
			return m_nMissionCnt [18];
		else if (nType == 23)
			return m_nMissionCnt [19];
		else if (nType == 33)
			return m_nMissionCnt [20];
		else if (nType == 43)
			return m_nMissionCnt [21];
		else if (nType == 53)
			return m_nMissionCnt [22];
		else if (nType == 63)
			return m_nMissionCnt [23];

		else if (nType == 100)
			return m_nMissionCnt [24];
		else if (nType == 200)
			return m_nMissionCnt [25];
		else if (nType == 300)
			return m_nMissionCnt [26];
		else if (nType == 301)
			return m_nMissionCnt [27];
		else if (nType == 210)
			return m_nMissionCnt [28];
		else if (nType == 400)
			return m_nMissionCnt [29];
		else if (nType == 401)
			return m_nMissionCnt [30];
		else if (nType == 402)
			return m_nMissionCnt [31];
		else if (nType == 7)
			return m_nMissionCnt [32];

		else if (nType == 500)
			return m_nMissionCnt [33];
		else if (nType == 501)
			return m_nMissionCnt [34];

		return 0;
	}

	public void CheckMission(int nType)
	{
		// Runs for every code, including ones with no slot below. GamePlay.Instance is used
		// without a null check, so a GamePlay must exist at this point.
		GamePlay.Instance.CheckUpdateBonusTurn(nType);

		// Uses the same code-to-slot mapping as GetCheckMission. Edit both chains together, or
		// reads and writes will point at different slots.
		if (nType == 1)
			m_nMissionCnt [0]++;
		else if (nType == 2)
			m_nMissionCnt [1]++;
		else if (nType == 3)
			m_nMissionCnt [2]++;
		else if (nType == 4)
			m_nMissionCnt [3]++;
		else if (nType == 5)
			m_nMissionCnt [4]++;
		else if (nType == 6)
			m_nMissionCnt [5]++;

		else if (nType == 11)
			m_nMissionCnt [6]++;
		else if (nType == 21)
			m_nMissionCnt [7]++;
		else if (nType == 31)
			m_nMissionCnt [8]++;
		else if (nType == 41)
			m_nMissionCnt [9]++;
		else if (nType == 51)
			m_nMissionCnt [10]++;
		else if (nType == 61)
			m_nMissionCnt [11]++;

		else if (nType == 12)
			m_nMissionCnt [12]++;
		else if (nType == 22)
			m_nMissionCnt [13]++;
		else if (nType == 32)
			m_nMissionCnt [14]++;
		else if (nType == 42)
			m_nMissionCnt [15]++;
		else if (nType == 52)
			m_nMissionCnt [16]++;
		else if (nType == 62)
			m_nMissionCnt [17]++;

		else if (nType == 13)
			m_nMissionCnt [18]++;
		else if (nType == 23)
			m_nMissionCnt [19]++;
		else if (nType == 33)
			m_nMissionCnt [20]++;
		else if (nType == 43)
			m_nMissionCnt [21]++;
		else if (nType == 53)
			m_nMissionCnt [22]++;
		else if (nType == 63)
			m_nMissionCnt [23]++;

		else if (nType == 100)
			m_nMissionCnt [24]++;
		else if (nType == 200)
			m_nMissionCnt [25]++;
		else if (nType == 300)
			m_nMissionCnt [26]++;
		else if (nType == 301)
			m_nMissionCnt [27]++;
		else if (nType == 210)
			m_nMissionCnt [28]++;
		else if (nType == 400)
			m_nMissionCnt [29]++;
		else if (nType == 401)
			m_nMissionCnt [30]++;
		else if (nType == 402)
			m_nMissionCnt [31]++;
		else if (nType == 7)
			m_nMissionCnt [32]++;

		else if (nType == 500)
			m_nMissionCnt [33]++;
		else if (nType == 501)
			m_nMissionCnt [34]++;
	}

	/// <summary>
	/// Each getter searches the scene by exact object name on every call. If the object is absent,
	/// go is null and GetComponent throws.
	/// </summary>
	public ItemMgr GetItemMgr()
	{
		GameObject go = GameObject.Find("ItemMgr");
		ItemMgr infoItem = go.GetComponent<ItemMgr>();
		return infoItem;
	}

	public ItemMgrKor GetItemMgrKor()
	{
		GameObject go = GameObject.Find("ItemMgrKor");
		ItemMgrKor infoItem = go.GetComponent<ItemMgrKor>();
		return infoItem;
	}

	public ItemMgrEng GetItemMgrEng()
	{
		GameObject go = GameObject.Find("ItemMgrEng");
		ItemMgrEng infoItem = go.GetComponent<ItemMgrEng>();
		return infoItem;
	}

	public ItemMgrJP GetItemMgrJP()
	{
		GameObject go = GameObject.Find("ItemMgrJP");
		ItemMgrJP infoItem = go.GetComponent<ItemMgrJP>();
		return infoItem;
	}

	public PetNameKor GetPetNameKor()
	{
		GameObject go = GameObject.Find("PetNameKor");
		PetNameKor infoItem = go.GetComponent<PetNameKor>();
		return infoItem;
	}

	public PetNameEng GetPetNameEng()
	{
		GameObject go = GameObject.Find("PetNameEng");
		PetNameEng infoItem = go.GetComponent<PetNameEng>();
		return infoItem;
	}

	public PetNameCH GetPetNameCH()
	{
		GameObject go = GameObject.Find("PetNameCH");
		PetNameCH infoItem = go.GetComponent<PetNameCH>();
		return infoItem;
	}

	public PetNameJP GetPetNameJP()
	{
		GameObject go = GameObject.Find("PetNameJP");
		PetNameJP infoItem = go.GetComponent<PetNameJP>();
		return infoItem;
	}

	/// <summary>
	/// Compares the score with three ascending thresholds. With grades 100, 200 and 300, a score of
	/// 150 gives 1, 250 gives 2, 300 or more gives 3, and under 100 gives 0. This assumes nGrade1
	/// &lt;= nGrade2 &lt;= nGrade3.
	/// </summary>
	public int GetClearNum(int nGrade1, int nGrade2, int nGrade3, int nScore)
	{
		int nClearNum = 0;
		/*1,2,3개 클리아 여부를 이미 체크 했음*/
		if (nScore >= nGrade1 && nScore < nGrade2) {
			nClearNum = 1;
		} else if (nScore >= nGrade2 && nScore < nGrade3)
			nClearNum = 2;
		else if (nScore >= nGrade3)
			nClearNum = 3;
		return nClearNum;
	}

	public void SetAccumulateScore(int score)
	{
		PlayerPrefs.SetInt("AccumulateScore", score);
	}
	public int GetAccumulateScore()
	{
		return PlayerPrefs.GetInt("AccumulateScore", 0);
	}

	/// <summary>
	/// Per-stage values use keys built from the stage number, such as StageScore5 or ClearNum5.
	/// Unset stages read as 0.
	/// </summary>
	public int GetStageScore(int nStage)
	{
		string key = string.Format("StageScore{0}", nStage);
		return PlayerPrefs.GetInt(key);
	}

	public void SetStageScore(int nStage, int nScore)
	{
		string key = string.Format("StageScore{0}", nStage);
		PlayerPrefs.SetInt(key, nScore);
	}

	public int GetClearCnt(int nStage)
	{
		string key = string.Format("ClearNum{0}", nStage);
		return PlayerPrefs.GetInt(key);
	}

	public void SaveClearCnt(int nStage, int nCnt)
	{
		string key = string.Format("ClearNum{0}", nStage);
		PlayerPrefs.SetInt(key, nCnt);
	}

	/*이전 플레이 정보 불러오기*/
	public int GetClickObjCash(int nStage)
	{
		string key = string.Format("ClickObjCash{0}", nStage);
		return PlayerPrefs.GetInt(key);
	}

	public void SetClickObjCash(int nStage, int nCnt)
	{
		string key = string.Format("ClickObjCash{0}", nStage);
		PlayerPrefs.SetInt(key, nCnt);
	}

	public int GetSaveClearArea(int index)
	{
		int saveArea = PlayerPrefs.GetInt(string.Format("SaveClearArea{0}", index), 0);
		return saveArea;
	}

	public void SetSaveClearArea(int index, int value)
	{
		PlayerPrefs.SetInt(string.Format("SaveClearArea{0}", index), value);
	}

	/// <summary>
	/// The saved stage id, read by IsLockStage and by WechatManager's friend message, and
	/// overwritten by the cloud load.
	/// </summary>
	public int SaveStage
	{
		get { return PlayerPrefs.GetInt("SaveStage"); }
		set { 
			PlayerPrefs.SetInt("SaveStage", value); 
		}
	}

	/// <summary>
	/// In memory only, and not tied to SaveStage.
	/// </summary>
	public int m_nCurStageId
	{
		get;set;
	}

	public int SaveIntroTuto
	{
		get { return PlayerPrefs.GetInt("SaveIntroTuto"); }
		set { PlayerPrefs.SetInt("SaveIntroTuto", value); }
	}

	public void SetSaveUnLock(int stage, int value)
	{
		PlayerPrefs.SetInt(string.Format("SaveUnLock{0}", stage), value);
	}

	public int GetSaveUnLock(int stage)
	{
		return PlayerPrefs.GetInt(string.Format("SaveUnLock{0}", stage));
	}
		
	public int SaveStageTuto1
	{
		get { return PlayerPrefs.GetInt("SaveStageTuto1"); }
		set { PlayerPrefs.SetInt("SaveStageTuto1", value); }
	}

	public int SaveTuto1
	{
		get { return PlayerPrefs.GetInt("SaveTuto1"); }
		set { PlayerPrefs.SetInt("SaveTuto1", value); }
	}

	public int SaveTuto2
	{
		get { return PlayerPrefs.GetInt("SaveTuto2"); }
		set { PlayerPrefs.SetInt("SaveTuto2", value); }
	}

	public int SaveTuto3
	{
		get { return PlayerPrefs.GetInt("SaveTuto3"); }
		set { PlayerPrefs.SetInt("SaveTuto3", value); }
	}

	public int SaveTuto4
	{
		get { return PlayerPrefs.GetInt("SaveTuto4"); }
		set { PlayerPrefs.SetInt("SaveTuto4", value); }
	}

	public int SaveTuto5
	{
		get { return PlayerPrefs.GetInt("SaveTuto5"); }
		set { PlayerPrefs.SetInt("SaveTuto5", value); }
	}

	public int SaveTuto6
	{
		get { return PlayerPrefs.GetInt("SaveTuto6"); }
		set { PlayerPrefs.SetInt("SaveTuto6", value); }
	}

	/// <summary>
	/// 0, 1 and 2 select the Kor, Eng and CH tables in GetPetName. Any other value falls through to
	/// the JP table.
	/// </summary>
	public int SaveLanguage
	{
		get { return PlayerPrefs.GetInt("SaveLanguage"); }
		set { PlayerPrefs.SetInt("SaveLanguage", value); }
	}

	public int SaveAdsCount
	{
		get { return PlayerPrefs.GetInt("SaveAdsCount"); }
		set { PlayerPrefs.SetInt("SaveAdsCount", value); }
	}

	/// <summary>
	/// Rolls 0–99 and picks a band: 30% OPEN_RAINBOW, 25% DESTROY_NORMAL_TILES, 5%
	/// CREATE_MATCH4_ITEMS, 15% each for the 5- and 3-striped packs, and 10% DROP_FOOD. For
	/// example, a roll of 57 gives CREATE_MATCH4_ITEMS.
	/// </summary>
	public int GetBonusTurnSkill()
	{
		int nRetVal = (int)BONUS_TURN.OPEN_RAINBOW;

		int nRand = Random.Range(0, 100);
		if (nRand < 30) {
			nRetVal = (int)BONUS_TURN.OPEN_RAINBOW;
		} else if (30 <= nRand && nRand < 55) {
			nRetVal = (int)BONUS_TURN.DESTROY_NORMAL_TILES;
		} else if (55 <= nRand && nRand < 60) {
			nRetVal = (int)BONUS_TURN.CREATE_MATCH4_ITEMS;
		} else if (60 <= nRand && nRand < 75) {
			nRetVal = (int)BONUS_TURN.GENERATE_5_STRIPED_PACKS;
		} else if (75 <= nRand && nRand < 90) {
			nRetVal = (int)BONUS_TURN.GENERATE_3_STRIPED_PACKS;
		} else if (90 <= nRand && nRand < 100) {
			nRetVal = (int)BONUS_TURN.DROP_FOOD;
		}

		return nRetVal;
	}

	/// <summary>
	/// Same scheme with three outcomes: 40% GENERATE_5_STRIPED_PACKS, 40% GENERATE_3_STRIPED_PACKS
	/// and 20% DROP_FOOD.
	/// </summary>
	public int GetBonusTurnSkill2()
	{
		int nRetVal = (int)BONUS_TURN.GENERATE_5_STRIPED_PACKS;

		int nRand = Random.Range(0, 100);
		if (0 <= nRand && nRand < 40) {
			nRetVal = (int)BONUS_TURN.GENERATE_5_STRIPED_PACKS;
		} else if (40 <= nRand && nRand < 80) {
			nRetVal = (int)BONUS_TURN.GENERATE_3_STRIPED_PACKS;
		} else if (80 <= nRand && nRand < 100) {
			nRetVal = (int)BONUS_TURN.DROP_FOOD;
		}

		return nRetVal;
	}

	/// <summary>
	/// nSel indexes the chosen table's m_strPetName array directly, so it must lie within that
	/// array.
	/// </summary>
	public string GetPetName(int nSel)
	{
		string str = string.Empty;
		if (SaveLanguage == 0) {
			str = GetPetNameKor ().m_strPetName [nSel];
		} else if (SaveLanguage == 1) {
			str = GetPetNameEng ().m_strPetName [nSel];
		} else if (SaveLanguage == 2) {
			str = GetPetNameCH ().m_strPetName [nSel];
		} else {
			
			str = GetPetNameJP ().m_strPetName [nSel];
		}
		return str;
	}

	/// <summary>
	/// The first argument is the index: SetMaxRow(3, 6) records that column 3 reaches row 6.
	/// Indexes outside 0–7 (0–8 for m_nCol) throw.
	/// </summary>
	public void SetMaxRow(int nCol, int nRow)
	{
		m_nRow [nCol] = nRow;
	}

	public int GetMaxRow(int nCol)
	{
		return m_nRow [nCol];
	}

	public void SetMaxCol(int nRow, int nCol)
	{
		m_nCol [nRow] = nCol;
	}
	public void SetMaxRow2(int nCol, int nRow)
	{
		m_nRow2 [nCol] = nRow;
	}
	public int GetMaxRow2(int nCol)
	{
		return m_nRow2 [nCol];
	}

	public int GetMaxCol(int nRow)
	{
		return m_nCol [nRow];
	}

	public const string	GUID_KEY		= "YOUR_GUID_KEY";
	public const string	NICK_NAME_KEY3	= "NICKNANE3";

	public void DoPostScore(int nScore)
	{
		/*이럴리는 없지만 2,147,483,647을 넘게 요청 보내면 에러 날수 있음*/
		if (nScore > 2000000000) {
			nScore = 2000000000;
		}

		// Sent through GamecenterMgr under a fixed leaderboard id. DoPostHighStage uses a second
		// id and sends the stage id without a cap.
		GamecenterMgr.Instance.ReportScore ("YOUR_SCORE_LEADERBOARD_ID", nScore);
	}

	public void DoPostHighStage(int nStageId)
	{
		GamecenterMgr.Instance.ReportScore ("YOUR_STAGE_LEADERBOARD_ID", nStageId);
	}



	/// <summary>
	/// The single loading overlay. ShowLoadingCut returns early while it exists, so repeated calls
	/// do not stack overlays.
	/// </summary>
	GameObject m_LoadingCut;

	public void ShowLoadingCut()
	{
		if (m_LoadingCut != null) {
			return;
		}
		m_LoadingCut = (GameObject)Instantiate (Resources.Load ("Prefabs/Popup/LoadingCut"));
		m_LoadingCut.transform.localPosition = new Vector3(0f, 0f, 0f);
		m_LoadingCut.transform.localScale = new Vector3 (0.002f, 0.002f, 1f);
		// Reapplies the mute settings, which also reaches AudioSources inside the new overlay.
		UpdateSound ();
	}

	public void CloseLoadingCut()
	{
			// Once the object is destroyed, Unity's null comparison on this field becomes true,
			// which lets ShowLoadingCut create a new one.
			Destroy (m_LoadingCut);
	}




	/// <summary>
	/// Reads SaveStage from PlayerPrefs once per comparison, so up to twelve reads when the stage
	/// falls outside 1001–1012 and the method returns 0.
	/// </summary>
	public int IsLockStage()
	{
	/*
	1001,     = 1
	1002,       = 1
	1003,       = 1
	1004,       =1 
	1005,      =2
	1006,   =2
	1007,   =2
	1008,      =2
	1009,    =3
	1010,    =3
	1011,       =3
	1012 =3
		*/
		if (SaveStage == 1001 || SaveStage == 1002 || SaveStage == 1003 || SaveStage == 1004) {
			return 1;
		}
		else if (SaveStage == 1005 || SaveStage == 1006 || SaveStage == 1007 || SaveStage == 1008) {
			return 2;
		}
		else if (SaveStage == 1009 || SaveStage == 1010 || SaveStage == 1011 || SaveStage == 1012) {
			return 3;
		}
		return 0;
	}

	public Stack<GameObject> popupstack = new Stack<GameObject>();
}
