/*
 * Edit-mode component with no members, so it has no behaviour.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TakeScreenshot : MonoBehaviour {
}
