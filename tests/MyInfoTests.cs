/*
 * Tests MyInfo through its public members on the fresh scene that SceneTest builds, where
 * PlayerPrefs starts empty. Most tests write values and read them back, showing that each record
 * keeps its own key, stage or index. Others read what the stubs print, such as leaderboard reports
 * and scene loads, or count the GameObjects that Instantiate names with (Clone).
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MyInfoTests : SceneTest
{
	[Fact]
	public void StartFindsOrMakesMyInfoAndLoadsItsFont()
	{
		Assert.Same(m_MyInfo, GameObject.Find("MyInfo").GetComponent<MyInfo>());
		Assert.NotNull(m_MyInfo.myfont);
		Assert.Equal("Map1", m_MyInfo.mapscene);
		// Sending OnApplicationQuit must leave the same object as MyInfo.Instance.
		m_MyInfo.gameObject.SendMessage("OnApplicationQuit");
		Assert.Same(m_MyInfo, MyInfo.Instance);
	}

	[Fact]
	public void JewelsAddUpAndReset()
	{
		// 30 + 20 gives 50; InitUpdateJewel then sets the total back to 0.
		m_MyInfo.UpdateJewel(30);
		m_MyInfo.UpdateJewel(20);
		Assert.Equal(50, m_MyInfo.SaveJewel);
		m_MyInfo.InitUpdateJewel();
		Assert.Equal(0, m_MyInfo.SaveJewel);
	}

	[Fact]
	public void ItemCountsAreKeptApartAndNeverBelowZero()
	{
		// Adding 3 and then taking 1 leaves 2 of item 2, while item 3 stays 0; taking 5 more stops
		// at 0.
		m_MyInfo.UpdateAddItemCount(2, 3);
		m_MyInfo.UpdateSubItemCount(2, 1);
		Assert.Equal(2, m_MyInfo.GetItemCount(2));
		Assert.Equal(0, m_MyInfo.GetItemCount(3));
		m_MyInfo.UpdateSubItemCount(2, 5);
		Assert.Equal(0, m_MyInfo.GetItemCount(2));
	}

	[Fact]
	public void SoundMutesMusicAndEffectsApart()
	{
		AudioSource bgm = GameObject.Find("BGM").GetComponent<AudioSource>();
		AudioSource effect = GameObject.Find("Effect").GetComponent<AudioSource>();
		// IsBGSound 1 mutes BGM only and keeps the volume at 1; IsEffSound 1 with IsBGSound 0
		// mutes Effect only and sets soundVolume to 0.
		m_MyInfo.IsBGSound = 1;
		m_MyInfo.UpdateSound();
		Assert.Equal(new object[] { true, false, 1f }, new object[] { bgm.mute, effect.mute, NGUITools.soundVolume });
		m_MyInfo.IsBGSound = 0;
		m_MyInfo.IsEffSound = 1;
		m_MyInfo.UpdateSound();
		Assert.Equal(new object[] { false, true, 0f }, new object[] { bgm.mute, effect.mute, NGUITools.soundVolume });
	}

	[Fact]
	public void AdsAndFirstClearFlagsAreKeptPerStage()
	{
		m_MyInfo.SetFirstFlowerClear(3);
		m_MyInfo.SetFirstAdsCheck(4);
		m_MyInfo.SetTargetAdsCheckCount(7);
		Assert.Equal(new[] { 1, 0, 1, 0, 7 }, new[] { m_MyInfo.GetFirstFlowerClear(3), m_MyInfo.GetFirstFlowerClear(4),
			m_MyInfo.GetFirstAdsCheck(4), m_MyInfo.GetFirstAdsCheck(3), m_MyInfo.GetTargetAdsCheckCount() });
	}

	[Fact]
	public void MissionsCountEachTypeApart()
	{
		int[] types = { 1, 2, 3, 4, 5, 6, 11, 21, 31, 41, 51, 61, 12, 22, 32, 42, 52, 62,
			13, 23, 33, 43, 53, 63, 100, 200, 300, 301, 210, 400, 401, 402, 7, 500, 501 };
		// types[i] is counted i + 1 times, so the counts read 1 to 35 in order only if no two
		// types share a counter; 999 is not counted.
		for (int i = 0; i < types.Length; i++)
			for (int n = 0; n <= i; n++)
				m_MyInfo.CheckMission(types[i]);
		m_MyInfo.CheckMission(999);
		Assert.Equal(Enumerable.Range(1, types.Length), types.Select(m_MyInfo.GetCheckMission));
		Assert.Equal(0, m_MyInfo.GetCheckMission(999));
		m_MyInfo.InitMissionCnt();
		Assert.Equal(0, m_MyInfo.GetCheckMission(501));
	}

	[Fact]
	public void EveryTenthMissionEventRollsTheNextBonusTurn()
	{
		GamePlay.Instance.m_nBonusTurnSkill = -1;
		for (int i = 0; i < 9; i++)
			m_MyInfo.CheckMission(11);
		Assert.Equal(-1, GamePlay.Instance.m_nBonusTurnSkill);
		// This tenth call tests 9 + 1 = 10 against m_nBonusTurnStep, so GamePlay stores a new
		// skill; the ninth call tested 8 + 1 and left -1.
		m_MyInfo.CheckMission(11);
		Assert.InRange(GamePlay.Instance.m_nBonusTurnSkill, 0, 5);
	}

	[Fact]
	public void ICloudRestoreSavesStageJewelsAndItemsThenLoadsIntro()
	{
		// The words give stage 12, 300 jewels and counts 1 to 6 for items 0 to 5; the last printed
		// line shows Intro being loaded.
		m_MyInfo.OnICloudDataLoadComplete("stage_12 cash_300 itemCount0_1 itemCount1_2 itemCount2_3 itemCount3_4 itemCount4_5 itemCount5_6");
		Assert.Equal(12, m_MyInfo.SaveStage);
		Assert.Equal(300, m_MyInfo.SaveJewel);
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Enumerable.Range(0, 6).Select(m_MyInfo.GetItemCount));
		Assert.Equal("LoadScene Intro", Lines.Last());
	}

	[Fact]
	public void LookupsFollowTheSavedLanguage()
	{
		// Languages 0 to 3 pick the Korean, English, Chinese and Japanese names, and 4 gives the
		// Japanese one too.
		string[] cats = { "고양이", "Cat", "小猫", "ネコ", "ネコ" };
		for (int i = 0; i < cats.Length; i++) {
			m_MyInfo.SaveLanguage = i;
			Assert.Equal(cats[i], m_MyInfo.GetPetName(1));
		}
		Assert.Equal(new object[] { GameObject.Find("ItemMgr").GetComponent<ItemMgr>(), GameObject.Find("ItemMgrKor").GetComponent<ItemMgrKor>(),
			GameObject.Find("ItemMgrEng").GetComponent<ItemMgrEng>(), GameObject.Find("ItemMgrJP").GetComponent<ItemMgrJP>() },
			new object[] { m_MyInfo.GetItemMgr(), m_MyInfo.GetItemMgrKor(), m_MyInfo.GetItemMgrEng(), m_MyInfo.GetItemMgrJP() });
	}

	[Fact]
	public void ClearNumCountsStarsByGrade()
	{
		// A score equal to a threshold earns that star: 99 gives 0, 100 gives 1 and 300 gives 3.
		Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { 99, 100, 200, 300 }.Select(nScore => m_MyInfo.GetClearNum(100, 200, 300, nScore)));
	}

	[Fact]
	public void ProgressRecordsAreKeptUnderTheirOwnKeys()
	{
		// The values 10 to 26 all differ, so two records that shared a key would read back wrong;
		// stage 2, never set, reads 0.
		m_MyInfo.SetStageScore(1, 10);
		m_MyInfo.SaveClearCnt(1, 11);
		m_MyInfo.SetClickObjCash(1, 12);
		m_MyInfo.SetSaveClearArea(1, 13);
		m_MyInfo.SetSaveUnLock(1, 14);
		m_MyInfo.SetAccumulateScore(15);
		m_MyInfo.SaveStage = 16;
		m_MyInfo.SaveIntroTuto = 17;
		m_MyInfo.SaveStageTuto1 = 18;
		m_MyInfo.SaveTuto1 = 19;
		m_MyInfo.SaveTuto2 = 20;
		m_MyInfo.SaveTuto3 = 21;
		m_MyInfo.SaveTuto4 = 22;
		m_MyInfo.SaveTuto5 = 23;
		m_MyInfo.SaveTuto6 = 24;
		m_MyInfo.SaveLanguage = 25;
		m_MyInfo.SaveAdsCount = 26;
		Assert.Equal(Enumerable.Range(10, 17), new[] { m_MyInfo.GetStageScore(1), m_MyInfo.GetClearCnt(1), m_MyInfo.GetClickObjCash(1),
			m_MyInfo.GetSaveClearArea(1), m_MyInfo.GetSaveUnLock(1), m_MyInfo.GetAccumulateScore(), m_MyInfo.SaveStage, m_MyInfo.SaveIntroTuto,
			m_MyInfo.SaveStageTuto1, m_MyInfo.SaveTuto1, m_MyInfo.SaveTuto2, m_MyInfo.SaveTuto3, m_MyInfo.SaveTuto4, m_MyInfo.SaveTuto5,
			m_MyInfo.SaveTuto6, m_MyInfo.SaveLanguage, m_MyInfo.SaveAdsCount });
		Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { m_MyInfo.GetStageScore(2), m_MyInfo.GetClearCnt(2), m_MyInfo.GetClickObjCash(2),
			m_MyInfo.GetSaveClearArea(2), m_MyInfo.GetSaveUnLock(2) });
	}

	[Fact]
	public void BonusTurnSkillsComeOnlyFromTheirOwnSkills()
	{
		HashSet<int> skills = new HashSet<int>();
		HashSet<int> skills2 = new HashSet<int>();
		// 3000 draws make each possible skill all but sure to appear: the first roll gives all six
		// values, the second only the two striped packs and food.
		for (int i = 0; i < 3000; i++) {
			skills.Add(m_MyInfo.GetBonusTurnSkill());
			skills2.Add(m_MyInfo.GetBonusTurnSkill2());
		}
		Assert.Equal(Enumerable.Range(0, 6), skills.OrderBy(n => n));
		Assert.Equal(new[] { (int)BONUS_TURN.GENERATE_5_STRIPED_PACKS, (int)BONUS_TURN.GENERATE_3_STRIPED_PACKS, (int)BONUS_TURN.DROP_FOOD }, skills2.OrderBy(n => n));
	}

	[Fact]
	public void BoardSizeIsKeptPerRowAndColumn()
	{
		m_MyInfo.SetMaxRow(2, 7);
		m_MyInfo.SetMaxRow2(2, 6);
		m_MyInfo.SetMaxCol(8, 5);
		Assert.Equal(new[] { 7, 6, 5, 0 }, new[] { m_MyInfo.GetMaxRow(2), m_MyInfo.GetMaxRow2(2), m_MyInfo.GetMaxCol(8), m_MyInfo.GetMaxRow(3) });
	}

	[Fact]
	public void ScoresReachTheLeaderboardsCapped()
	{
		m_MyInfo.DoPostScore(2100000000);
		m_MyInfo.DoPostScore(123);
		m_MyInfo.DoPostHighStage(42);
		// Only GamecenterMgr's logged lines end in ': True'; 2100000000 is reported as 2000000000,
		// while 123 and 42 go out unchanged.
		Assert.Equal(new[] { "ReportScore YOUR_SCORE_LEADERBOARD_ID 2000000000 : True", "ReportScore YOUR_SCORE_LEADERBOARD_ID 123 : True",
			"ReportScore YOUR_STAGE_LEADERBOARD_ID 42 : True" }, Lines.Where(line => line.EndsWith(": True")));
	}

	[Fact]
	public void LoadingCutShowsOnceUntilClosed()
	{
		// A second show adds no copy; after closing, showing again makes one.
		m_MyInfo.ShowLoadingCut();
		m_MyInfo.ShowLoadingCut();
		Assert.Single(Named("LoadingCut(Clone)"));
		m_MyInfo.CloseLoadingCut();
		Assert.Empty(Named("LoadingCut(Clone)"));
		m_MyInfo.ShowLoadingCut();
		Assert.Single(Named("LoadingCut(Clone)"));
	}

	[Fact]
	public void LockStageGroupsFollowTheSavedStage()
	{
		// 1001 and 1004 give 1, 1005 and 1008 give 2, 1009 and 1012 give 3, while 1000 and 1013
		// give 0.
		Assert.Equal(new[] { 0, 1, 1, 2, 2, 3, 3, 0 }, new[] { 1000, 1001, 1004, 1005, 1008, 1009, 1012, 1013 }.Select(nStage => {
			m_MyInfo.SaveStage = nStage;
			return m_MyInfo.IsLockStage();
		}));
	}
}
