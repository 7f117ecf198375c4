/*
 * An empty component; the start places it on an object named ItemMgrJP.
 */
using UnityEngine;

public class ItemMgrJP : MonoBehaviour
{
}
