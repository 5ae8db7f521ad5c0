using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles the choices from a new-game popup. Any option other than the two named ones does
/// nothing.
/// </summary>
public class popUpNuevoJuego : MonoBehaviour {

	public Button boton;




	void Update () {

	}
	public void pop(string opcion){
		switch (opcion) {
		case "Descargar":
			// PlayerPrefs.GetInt returns 0 for a missing key, so when "url" was never stored the
			// second address opens.
			if (PlayerPrefs.GetInt("url") == 1){
				Application.OpenURL ("http://arcade-studio.example/publicidad/index.html");
			}else{
				Application.OpenURL ("http://partner-studio.example/publicidad/index.html");
			}
			break;
		case "NO":
			// This turns the menu script back on and resets its timer to now before hiding the
			// popup.
			GameObject.Find("Main Camera").GetComponent<menuH>().enabled =  true;
			menuH.currentTime = Time.time;
			this.gameObject.SetActive (false);
			break;
		}
	}
}
