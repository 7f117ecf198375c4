/*
 * Pet names that MyInfo.GetPetName indexes when the saved language is 2.
 */
using UnityEngine;

public class PetNameCH : MonoBehaviour
{
	public string[] m_strPetName = { "小狗", "小猫", "兔子" };
}
