/*
 * An empty component; the start places it on an object named ItemMgrKor.
 */
using UnityEngine;

public class ItemMgrKor : MonoBehaviour
{
}
