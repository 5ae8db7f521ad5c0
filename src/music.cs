using UnityEngine;

public class music : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// Keeps this object alive across scene loads so music continues.
	/// </summary>
	void Awake() {
		GameObject.DontDestroyOnLoad(this.gameObject);
	}	

	void Update () {

	}

}
