/*
 * An empty component; the start places it on an object named ItemMgr.
 */
using UnityEngine;

public class ItemMgr : MonoBehaviour
{
}
