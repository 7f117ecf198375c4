/*
 * Pet names that MyInfo.GetPetName indexes when the saved language is 3 or 4.
 */
using UnityEngine;

public class PetNameJP : MonoBehaviour
{
	public string[] m_strPetName = { "イヌ", "ネコ", "ウサギ" };
}
