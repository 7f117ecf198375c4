using UnityEngine;

public class StageMain : MonoBehaviour
{
	public static StageMain instance = null;

	/*jewels of each pack, by the index that the purchase answers*/
	public static readonly int[] m_nCashJewel = { 100, 300, 500, 1000 };

	/*the shop screen open over the stage map*/
	public GameObject m_Screen;

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		instance = null;
	}

	public void OnSuccessCash(int nIndex)
	{
		MyInfo.Instance.UpdateJewel(m_nCashJewel[nIndex]);
	}
}
