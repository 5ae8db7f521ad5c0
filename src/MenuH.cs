/*
 * Drives a touch menu carousel that picks one of three games shown on two cylinders. Taps on the
 * arrow GUI textures in OnGUI step the shared index cont through 0..2 and set the direction flag
 * izquierda. Update reads both each frame to ease the three button objects between anchor
 * positions, and cambiarTextura repaints the cylinders half a second after a step. Start applies
 * the PlayerPrefs unlock flags and starts loading a banner image. A raycast tap on a collider
 * loads a scene chosen by that object's name, and after three seconds a popup opens and the
 * component disables itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook;
using UnityEngine.UI;

public class menuH : MonoBehaviour {

	/// <summary>
	/// btnPos is the centre slot for the selected button; btnPosFinal and btnPosInicial are the two
	/// side slots the other buttons ease to or snap to.
	/// </summary>
	public GameObject
		btnMemorama,
		btnCantinflapp,
		btnVuelta,
		btnPos,
		btnPosFinal,
		btnPosInicial;

	Animator
		cilanim1,
		cilanim2;

	/// <summary>
	/// forceSpin is the per-frame Lerp fraction, so at 0.15 each frame closes 15% of the remaining
	/// distance and the speed depends on frame rate.
	/// </summary>
	float
		recorrerTouch,
		forceSpin;

	string
		nameObject;

	public Material
		cilindro1mat,
		cilindro2mat;

	public GameObject
		cilindro1,
		cilindro2;

	public GUITexture
		flechaDerecha,
		flechaIzquierda;

	public Texture2D
		memorama1,
		memorama2,
		vuelta1,
		vuelta2,
		cantinflapp1,
		cantinflapp2,
		transparent;

	/// <summary>
	/// Carousel index wrapped to 0..2, where 2 shows memorama, 1 cantinflapp and 0 vuelta.
	/// </summary>
	int
		cont;

	/// <summary>
	/// noTouch becomes true only on a frame with no touches, so a held finger steps the carousel
	/// once; playAnimBG lets the cylinder "out" triggers fire once per step.
	/// </summary>
	bool
		izquierda,
		playAnimBG,
		noTouch;

    public GameObject popSalir;
	public GameObject popPublicidad;
	/// <summary>
	/// Set in Start and compared in OnGUI to time the popup.
	/// </summary>
	public static float currentTime;
	public GUIStyle flechaD, flechaI;
	bool mostroAdNueviJuego;
	
	public Texture2D btnVueltaMundoImg;
	public Texture2D btnMemoramaImg;
	public GameObject vueltaMundoSpr;
	public GameObject memoraSpr;
	public GameObject instruccionMemorama;
	public GameObject instruccionVuelta;

	public Sprite vueltamundoUnblck;
	public Sprite memoramaUnblck;

	public Button boton;

	string url1 = "http://ads-one.example/publicidad/images/publicidad_0001.png";
	string url2 = "http://ads-two.example/publicidad/images/publicidad_0001.png";


	/// <summary>
	/// Alternates between the two banner URLs across launches through the "url" key: a missing key
	/// reads 0, so the first launch uses url2 and stores 1, the next uses url1 and stores 2, and so
	/// on. The key flips even when the download fails, and the button keeps its old sprite in that
	/// case.
	/// </summary>
	IEnumerator cargaImagen()
	{
		if (PlayerPrefs.GetInt("url") == 1) {
			WWW www = new WWW(url1);
			yield return www;
			// The sprite covers the whole texture with its pivot at the bottom-left corner.
			if (string.IsNullOrEmpty(www.error))
				boton.GetComponent<UnityEngine.UI.Image>().sprite = Sprite.Create(www.texture, new Rect(0,0,www.texture.width,www.texture.height), new Vector2(0,0));
			
			PlayerPrefs.SetInt("url", 2);
		} else {
			WWW www = new WWW(url2);
			yield return www;
			if (string.IsNullOrEmpty(www.error))
				boton.GetComponent<UnityEngine.UI.Image>().sprite = Sprite.Create(www.texture, new Rect(0,0,www.texture.width,www.texture.height), new Vector2(0,0));

			PlayerPrefs.SetInt("url", 1);
		}
	}


	void Start () {

		StartCoroutine(cargaImagen());

		// Unlocks are stored as the string "true"; any other value or a missing key leaves the
		// button as set in the scene.
		if(PlayerPrefs.GetString("vueltaMundoUnlock") == "true")
		{
			Material mat = btnVuelta.GetComponent<Renderer>().material;
			mat.mainTexture = btnVueltaMundoImg;
			vueltaMundoSpr.GetComponent<SpriteRenderer>().sprite = vueltamundoUnblck;
			btnVuelta.GetComponent<Collider>().enabled = true;

			// Order matters: unlocking vuelta shows the memorama instruction, and the memorama
			// block below hides it again if that game is unlocked too.
			instruccionMemorama.SetActive(true);
			instruccionVuelta.SetActive(false);
		}

		if(PlayerPrefs.GetString("memoramaUnlock") == "true")
		{
			Material mat = btnMemorama.GetComponent<Renderer>().material;
			mat.mainTexture = btnMemoramaImg;
			memoraSpr.GetComponent<SpriteRenderer>().sprite = memoramaUnblck;
			btnMemorama.GetComponent<Collider>().enabled = true;

			instruccionMemorama.SetActive(false);
		}

		mostroAdNueviJuego = false;

		AudioListener.pause = false;
		cilindro1mat.mainTexture = cantinflapp1;
		cilindro2mat.mainTexture = cantinflapp2;
		cilanim1 = cilindro1.GetComponent<Animator>();
		cilanim2 = cilindro2.GetComponent<Animator>();
		forceSpin = .15f;
		cont = 1;
		// Moves memorama halfway toward the centre slot once, before any frame runs.
		btnMemorama.transform.localPosition = Vector3.Lerp(btnMemorama.transform.localPosition, btnPos.transform.localPosition, 0.5f);

		currentTime = Time.time;

		// Ratios between 1.3 and 1.5, such as 4:3 at 1.33, get the larger view size 29.5; 16:9 at
		// 1.78 gets 25.
		if(Camera.main.aspect < 1.5f && Camera.main.aspect > 1.3f)
		{
			Camera.main.orthographicSize = 29.5f;
		}
		else
		{
			Camera.main.orthographicSize = 25f;
		}
	}

	void OnGUI()
	{
		// Fires once, three seconds after Start; disabling the component also stops its Update and
		// OnGUI calls.
		if (currentTime + 3 < Time.time && !mostroAdNueviJuego) {
			popPublicidad.SetActive (true);
			GetComponent<menuH> ().enabled = false;
			mostroAdNueviJuego = true;
		}
		
		Destroy (GameObject.Find ("MusicTrack"));

		// Arrow size follows screen height: at 1080 pixels each is 135 by 200.
		flechaIzquierda.pixelInset = new Rect(0f, 0f, Screen.height / 8f, Screen.height / 5.4f);
		flechaDerecha.pixelInset = new Rect(0f, 0f, Screen.height / 8f, Screen.height / 5.4f);

		if (Input.touchCount == 0) {
			noTouch = true;
		}

		// The hit test uses Input.mousePosition, and it only runs while at least one touch is
		// down.
		if (Input.touchCount > 0 && flechaIzquierda.HitTest (Input.mousePosition)) 
		{
			flechaDerecha.GetComponent<AudioSource>().Play();
			if (noTouch)
			{
				// Left steps up with wrap, e.g. 2 becomes 3 then 0. The coroutine starts before
				// the wrap but waits half a second, so it reads the wrapped value.
				cont++;
				izquierda = true;
				playAnimBG = true;
				StartCoroutine(cambiarTextura());
				
				if (cont > 2)
				{
					cont = 0;
				}
			}
			noTouch = false;
		}

		if (Input.touchCount > 0 && flechaDerecha.HitTest (Input.mousePosition))
		{
			flechaDerecha.GetComponent<AudioSource>().Play();
			if (noTouch)
			{
				// Right steps down with wrap, e.g. 0 becomes -1 then 2.
				cont--;
				izquierda = false;
				playAnimBG = true;
				StartCoroutine(cambiarTextura());
				
				if (cont < 0)
				{
					cont = 2;
				}
			}
			noTouch = false;
		}
	}

	// Update is called once per frame
	void Update () {
		// The Escape key on Android opens the exit popup and disables this menu.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
                popSalir.SetActive(true);
				GetComponent<menuH>().enabled = false;
			}
		}

		Screen.orientation = ScreenOrientation.LandscapeLeft;

		// The hit object names map to build indices: memorama 2, vuelta 3, brincale 6; a null or
		// unknown name matches no case.
		switch(TapSelect())
		{
			case "memorama": {
				Application.LoadLevel(2);
				break;
			}

			case "vuelta": {
				Application.LoadLevel(3);
				break;
			}
			
			case "brincale": {
				Application.LoadLevel(6);
				break;
			}

		}
	
		// Left steps ease the outgoing button to btnPosFinal and snap the third to btnPosInicial.
		// Right steps below do the reverse, snapping one to btnPosFinal and easing the outgoing
		// button to btnPosInicial. Case 1 here eases vuelta out, cantinflapp to the centre and
		// snaps memorama.
		if (izquierda) {
			switch (cont)
			{
				case 2:
					// Cleared right after firing, so the triggers go once per arrow tap while the
					// Lerp keeps running each frame.
					if (playAnimBG)
					{
						cilanim2.SetTrigger("out");
						cilanim1.SetTrigger("out");
					}
					playAnimBG = false;
					btnCantinflapp.transform.localPosition = Vector3.Lerp(btnCantinflapp.transform.localPosition, btnPosFinal.transform.localPosition, forceSpin);
					btnMemorama.transform.localPosition = Vector3.Lerp(btnMemorama.transform.localPosition, btnPos.transform.localPosition, forceSpin);
					btnVuelta.transform.localPosition = btnPosInicial.transform.localPosition;
					break;
				case 1:
					if (playAnimBG)
					{
						cilanim2.SetTrigger("out");
						cilanim1.SetTrigger("out");
					}
					playAnimBG = false;
					btnVuelta.transform.localPosition = Vector3.Lerp(btnVuelta.transform.localPosition, btnPosFinal.transform.localPosition, forceSpin);
					btnMemorama.transform.localPosition = btnPosInicial.transform.localPosition;
					btnCantinflapp.transform.localPosition = Vector3.Lerp(btnCantinflapp.transform.localPosition, btnPos.transform.localPosition, forceSpin);
					break;
				case 0:
					if (playAnimBG)
					{
						cilanim2.SetTrigger("out");
						cilanim1.SetTrigger("out");
					}
					playAnimBG = false;
					btnMemorama.transform.localPosition = Vector3.Lerp(btnMemorama.transform.localPosition, btnPosFinal.transform.localPosition, forceSpin);
					btnVuelta.transform.localPosition = Vector3.Lerp(btnVuelta.transform.localPosition, btnPos.transform.localPosition, forceSpin);
					btnCantinflapp.transform.localPosition = btnPosInicial.transform.localPosition;
					break;
			}
		}
		else
		{
			switch (cont)
				{
					case 2:
						if (playAnimBG)
						{
							cilanim2.SetTrigger("out");
							cilanim1.SetTrigger("out");
						}
						playAnimBG = false;
						btnCantinflapp.transform.localPosition = btnPosFinal.transform.localPosition;
						btnMemorama.transform.localPosition = Vector3.Lerp(btnMemorama.transform.localPosition, btnPos.transform.localPosition, forceSpin);
						btnVuelta.transform.localPosition = Vector3.Lerp(btnVuelta.transform.localPosition, btnPosInicial.transform.localPosition, forceSpin);
						break;
					case 1:
						if (playAnimBG)
						{
							cilanim2.SetTrigger("out");
							cilanim1.SetTrigger("out");
						}
						playAnimBG = false;
						btnVuelta.transform.localPosition = btnPosFinal.transform.localPosition;
						btnMemorama.transform.localPosition = Vector3.Lerp(btnMemorama.transform.localPosition, btnPosInicial.transform.localPosition, forceSpin);
						btnCantinflapp.transform.localPosition = Vector3.Lerp(btnCantinflapp.transform.localPosition, btnPos.transform.localPosition, forceSpin);
						break;
					case 0:
						if (playAnimBG)
						{
							cilanim2.SetTrigger("out");
							cilanim1.SetTrigger("out");
						}
						playAnimBG = false;
						btnVuelta.transform.localPosition = Vector3.Lerp(btnVuelta.transform.localPosition, btnPos.transform.localPosition, forceSpin);
						btnCantinflapp.transform.localPosition = Vector3.Lerp(btnCantinflapp.transform.localPosition, btnPosInicial.transform.localPosition, forceSpin);
						btnMemorama.transform.localPosition = btnPosFinal.transform.localPosition;
						break;
				}
		}
	}
	
	/// <summary>
	/// Reads cont after the delay, so two quick taps both paint the final index. Locked games show
	/// the transparent texture on both cylinders.
	/// </summary>
	IEnumerator cambiarTextura()
	{
		yield return new WaitForSeconds(0.5f);
		
		switch (cont)
		{
			case 2:
				if(PlayerPrefs.GetString("memoramaUnlock") == "true")
				{
					cilindro1mat.mainTexture = memorama1;
					cilindro2mat.mainTexture = memorama2;
				}
				else
				{
					cilindro1mat.mainTexture = transparent;
					cilindro2mat.mainTexture = transparent;
				}
				break;

			case 1:
				cilindro1mat.mainTexture = cantinflapp1;
				cilindro2mat.mainTexture = cantinflapp2;
				break;
			
			case 0:

				if(PlayerPrefs.GetString("vueltaMundoUnlock") == "true")
				{
					cilindro1mat.mainTexture = vuelta1;
					cilindro2mat.mainTexture = vuelta2;
				}
				else
				{
					cilindro1mat.mainTexture = transparent;
					cilindro2mat.mainTexture = transparent;
				}
				break;
		}
	}

	/// <summary>
	/// Only touches in the Began phase cast a ray, and the last hit among them wins. nameObject
	/// keeps its value between frames until a new hit replaces it.
	/// </summary>
	string TapSelect()
	{
		foreach (Touch touch in Input.touches) 
		{		
			if(touch.phase == TouchPhase.Began) {		
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
				if(Physics.Raycast(ray, out hit))
				{
					nameObject = hit.collider.name;
				}
			}
		}
		
		return nameObject;
	}

}
