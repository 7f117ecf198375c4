/*
 * Finds the scene's GamecenterMgr or makes one on a new object, then reports scores through Social
 * and logs the board, the score and whether the report succeeded.
 */
using UnityEngine;

public class GamecenterMgr : MonoBehaviour
{
	private static GamecenterMgr m_Instance = null;

	public static GamecenterMgr Instance
	{
		get {
			if (m_Instance == null) {
				m_Instance = FindObjectOfType(typeof(GamecenterMgr)) as GamecenterMgr;
				if (m_Instance == null) {
					m_Instance = new GameObject("GamecenterMgr").AddComponent<GamecenterMgr>();
				}
			}
			return m_Instance;
		}
	}

	public void ReportScore(string strLeaderboardId, long nScore)
	{
		Social.ReportScore(nScore, strLeaderboardId, bSuccess => {
			Debug.Log(string.Format("ReportScore {0} {1} : {2}", strLeaderboardId, nScore, bSuccess));
		});
	}
}
