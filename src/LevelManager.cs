using UnityEngine;

public class LevelManager : MonoBehaviour {
	public static LevelManager Instance;
	public GameObject player;

	void Awake () {
		Instance = this;
	}

	/// <summary>
	/// Brings the player back after the revive prompt's continuar.
	/// </summary>
	public void Revive () {
		player.SetActive (true);
	}
}
