using UnityEngine;

public class volverHub : MonoBehaviour {
	public void backToHub(){
		// The load finishes at end of frame, so Find still searches this scene and throws if
		// MusicTrack is absent.
		Application.LoadLevel(1);
		GameObject.Find("MusicTrack").GetComponent<AudioSource>().mute=true;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
