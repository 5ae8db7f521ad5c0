using UnityEngine;

/// <summary>
/// Loads the scene named Game when this object's collider is clicked.
/// </summary>
public class SceneChange : MonoBehaviour
{
	void Start()
	{
	
	}
	void Update()
	{
	}
	
	void OnMouseDown()
	{
		Application.LoadLevel("Game");
	}
}
