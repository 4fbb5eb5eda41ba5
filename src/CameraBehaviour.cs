/*
 * Component with an empty Update; attaching it changes nothing at runtime.
 */
using UnityEngine;

public class CameraBehaviour : MonoBehaviour {

	private void Update() {}
}
