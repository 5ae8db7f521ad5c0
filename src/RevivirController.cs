using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A revive panel that counts down once per second while it is active. If the countdown reaches
/// zero, or the player declines, it calls cancelar and ends the game. In continuar it shows a
/// rewarded ad and brings the player back. Both actions choose their steps by the name of the
/// loaded scene.
/// </summary>
public class RevivirController : MonoBehaviour {
	public GameObject player;
	public GameObject gameController;

	public Text contador;
	public GameObject botonSi;
	public GameObject botonNo;

	/// <summary>
	/// When true, the next Update records the current time as the start of a new one-second tick.
	/// </summary>
	private bool tomarTiempo;
	private float tiempoActual;
	private int tiempoEspera;
	/// <summary>
	/// Awake prepares it, and continuar uses it to show the rewarded video.
	/// </summary>
	MyUnityAds ads = new MyUnityAds();

	void Awake(){
		ads.initAds ();
	}
	// Use this for initialization
	void Start () {
		tomarTiempo = true;
		tiempoEspera = 5;
	}
	
	// Update is called once per frame
	void Update () {
		// On the first frame after Start, this records the time the first tick is measured from.
		if (tomarTiempo) {
			tiempoActual = Time.time;
			tomarTiempo = false;
		}

		if (tiempoEspera > 0) {
			// Each second, the count drops by one and the label is updated. From 5, the label
			// reads 4 after about one second and 0 after about five, and on the next frame the
			// game ends.
			if (tiempoActual + 1 < Time.time && !tomarTiempo) {
				tiempoEspera--;
				contador.text = "" + tiempoEspera;
				tomarTiempo = true;
			}
		} else {
			cancelar ();
		}
	}

	public void continuar(){

		if (Application.loadedLevelName=="CS_Game"){
			ads.activateUnityAds ();
			this.gameObject.SetActive (false);
			gameController.GetComponent<IPHGameController> ().revive = false;
			GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().bannerView.Show ();
			player.SetActive (true);
			// SendMessage calls the method named Revivir on the player's components.
			player.SendMessage ("Revivir");
		}
		if (Application.loadedLevelName=="Game"){
			PlayerManager.puedeMorir =  true;
			LevelGenerator.oportunidadRevive = false;
			// Start does not run again when the panel is reactivated, so this sets the next
			// countdown. It starts at 6, and the first label shown reads 5.
			tiempoEspera = 6;
			LevelManager.Instance.Revive ();
			ads.activateUnityAds ();
			this.gameObject.SetActive(false);
		}

	}

	public void cancelar(){

		if (Application.loadedLevelName=="CS_Game"){
			this.gameObject.SetActive (false);
			// The 0.1 is passed on to the GameOver method on the game controller.
			gameController.SendMessage ("GameOver", 0.1f);
		}
		if (Application.loadedLevelName=="Game"){
			tiempoEspera = 6;
			this.gameObject.SetActive(false);
			GUIManager.Instance.ShowEnd();
		}
	}
}
