/*
 * Pet names that MyInfo.GetPetName indexes when the saved language is 0.
 */
using UnityEngine;

public class PetNameKor : MonoBehaviour
{
	public string[] m_strPetName = { "강아지", "고양이", "토끼" };
}
