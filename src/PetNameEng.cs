/*
 * Pet names that MyInfo.GetPetName indexes when the saved language is 1.
 */
using UnityEngine;

public class PetNameEng : MonoBehaviour
{
	public string[] m_strPetName = { "Dog", "Cat", "Rabbit" };
}
