using UnityEngine;

/// <summary>
/// Draws three stacked buttons in the left quarter of the screen, each opening a scene by build
/// index. On an 800-pixel-wide screen each button is 200 by 40, at y 0, 40 and 80.
/// </summary>
public class HUB : MonoBehaviour {
	void OnGUI(){
		if (GUI.Button(new Rect(0, 0,Screen.width/4,(Screen.width/20)),"cantinflapp")){
			Application.LoadLevel(2);
		}
		if (GUI.Button(new Rect(0, (Screen.width/20),Screen.width/4,(Screen.width/20)),"vuelta")){
			Application.LoadLevel(3);
		}
		if (GUI.Button(new Rect(0, (Screen.width/20)*2,Screen.width/4,(Screen.width/20)),"memorama")){
			Application.LoadLevel(1);
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
