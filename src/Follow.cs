using UnityEngine;

/// <summary>
/// Each frame, places this object at the target's position shifted 1.2 left and 0.5 down, keeping
/// its own z.
/// </summary>
public class Follow : MonoBehaviour {
	public Transform target;
	Vector3 targetPos;
	// Update is called once per frame
	void Update () {
		targetPos = transform.position;
		targetPos.y = target.position.y - 0.5f;
		targetPos.x = target.position.x - 1.2f;
		transform.position = targetPos;
	}
}
