using UnityEngine;

public class introAnimado : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Loads build index 1, the same scene volverHub and the third HUB button open.
	/// </summary>
	public void finIntro(){
		Application.LoadLevel (1);
	}
}
