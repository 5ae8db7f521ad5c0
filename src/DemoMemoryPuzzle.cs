using UnityEngine;

/// <summary>
/// The memory puzzle's board; inicio sets its grid size by the saved level in scene "Demo".
/// </summary>
public class DemoMemoryPuzzle : MonoBehaviour {
	public Vector2 size;
}
