using UnityEngine;

public class GamePlay : MonoBehaviour
{
	public static GamePlay Instance = null;

	/*the shop screen open over the board*/
	public GameObject m_Screen;

	public int m_nBonusTurnStep = 10;
	public int m_nBonusTurnSkill = (int)BONUS_TURN.OPEN_RAINBOW;

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		Instance = null;
	}

	public void OnSuccessCash(int nIndex)
	{
		MyInfo.Instance.UpdateJewel(StageMain.m_nCashJewel[nIndex]);
	}

	/*MyInfo counts the event after this call: every m_nBonusTurnStep-th one rolls the next bonus turn's skill*/
	public void CheckUpdateBonusTurn(int nType)
	{
		if ((MyInfo.Instance.GetCheckMission(nType) + 1) % m_nBonusTurnStep == 0) {
			m_nBonusTurnSkill = MyInfo.Instance.GetBonusTurnSkill();
		}
	}
}
