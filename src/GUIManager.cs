/*
 * Registers itself in the static Instance on Awake; ShowEnd then activates the endScreen object.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {
	public static GUIManager Instance;
	public GameObject endScreen;

	void Awake () {
		Instance = this;
	}

	public void ShowEnd () {
		endScreen.SetActive (true);
	}
}
