using System.Collections;
using UnityEngine;

public class IPHGameController : MonoBehaviour {
	public bool revive;
	public GameObject gameOver;

	/// <summary>
	/// Sent by RevivirController when the revive prompt is declined or runs out; shows the game-over
	/// screen after the delay.
	/// </summary>
	void GameOver (float delay) {
		StartCoroutine (MostrarGameOver (delay));
	}

	IEnumerator MostrarGameOver (float delay) {
		yield return new WaitForSeconds (delay);
		gameOver.SetActive (true);
	}
}
