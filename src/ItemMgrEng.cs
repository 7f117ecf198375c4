/*
 * An empty component; the start places it on an object named ItemMgrEng.
 */
using UnityEngine;

public class ItemMgrEng : MonoBehaviour
{
}
