using UnityEngine;

/// <summary>
/// Nothing to add.
/// </summary>
public class CameraBehaviour : MonoBehaviour {

	private void Update() {}
}
