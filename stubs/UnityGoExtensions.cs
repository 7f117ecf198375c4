// A replacement of the game's GameObject helper, written from its one caller.
using UnityEngine;

public static class UnityGoExtensions
{
	/* Puts the child under the parent at local position (0,0,0) and scale (1,1,1). */
	public static void SetParent(GameObject child, GameObject parent)
	{
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3(0f, 0f, 0f);
		child.transform.localScale = new Vector3(1f, 1f, 1f);
	}
}
