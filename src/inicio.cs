/*
 * Sets up the scene's camera and level picker, and loops the clouds. Start forces landscape and
 * picks a camera orthographic size from the main camera's aspect ratio. In the scene named Demo it
 * also sizes two GUIText labels and sets the DemoMemoryPuzzle grid from the saved "nivel"
 * preference. Each frame, Update scrolls four clouds and treats left-clicks on colliders as
 * buttons: the arrows step cont through 1 to 5, showing a sprite and saving that value to "nivel"
 * for a later Demo load.
 */
using UnityEngine;
using UnityEngine.UI;

public class inicio : MonoBehaviour {

	public GameObject nube1, nube2, nube3, nube4;
	/// <summary>
	/// Layer 0 only, so the click ray in Update ignores colliders on other layers.
	/// </summary>
	public LayerMask mask = 1 << 0;
	public Sprite escuincle, morro, chamaco, joven, chato;
	public GameObject nivel, bg, starA, destelloA, starB, destelloB;
	public AudioClip btnSound, timbre;

	public GUIStyle botonHub;

	private float textoGrande;
	private float textoChico;

	/// <summary>
	/// cont is the selected level, kept in 1..5 and mirrored into "nivel"; highVel and lowVel are
	/// cloud speeds in units per second.
	/// </summary>
	int cont;
	float highVel, lowVel;

	public static string screenshotFilename = "someScreenshot.png";

	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		cont = 0;
		highVel = 0.8f;
		lowVel = 0.5f;
		// Starting at 5 means the first right-arrow click wraps round to 1 and the first
		// left-arrow click gives 4.
		cont = 5;
		// Screen.height / 8 is integer division before becoming a float: at 720 pixels high this
		// gives 90, while the 11.5f divisor gives 62.6, truncated to 62 as a font size.
		textoGrande = Screen.height / 8;
		textoChico = Screen.height / 11.5f;

		if (Application.loadedLevelName == "Demo")
		{
			// The aspect bands leave gaps, so a ratio such as 1.395 or 2.0 matches none and keeps
			// the camera size set in the scene.
			if(Camera.main.aspect >= 1.2f && Camera.main.aspect <= 1.39f)
			{
				Camera.main.orthographicSize = 7;
				GameObject.Find("tiempo").GetComponent<GUIText>().fontSize = 28;
				GameObject.Find("numMov").GetComponent<GUIText>().fontSize = 40;
			}
			
			if(Camera.main.aspect >= 1.4f && Camera.main.aspect <= 1.6f)
			{
				Camera.main.orthographicSize = 6.2f;
				GameObject.Find("tiempo").GetComponent<GUIText>().fontSize = 28;
				GameObject.Find("numMov").GetComponent<GUIText>().fontSize = 40;
			}
			
			if(Camera.main.aspect >= 1.61f && Camera.main.aspect <= 1.8f)
			{
				Camera.main.orthographicSize = 5.2f;
				GameObject.Find("tiempo").GetComponent<GUIText>().fontSize = (int)textoChico;
				GameObject.Find("numMov").GetComponent<GUIText>().fontSize = (int)textoGrande;
			} 

			// A "nivel" value outside 1..5, including the 0 returned for a key never saved, leaves
			// the puzzle size unchanged.
			if(PlayerPrefs.GetInt("nivel") == 1)
			{
				print("Nivel Morro");
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.x = 5;
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.y = 4;
			}

			if(PlayerPrefs.GetInt("nivel") == 2)
			{
				print("Nivel chamaco");
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.x = 6;
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.y = 5;
			}
			
			if(PlayerPrefs.GetInt("nivel") == 3)
			{
				print("Nivel joven");
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.x = 8;
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.y = 6;
			}
			
			if(PlayerPrefs.GetInt("nivel") == 4)
			{
				print("Nivel Chato");
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.x = 10;
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.y = 8;
			}

			if(PlayerPrefs.GetInt("nivel") == 5)
			{
				print("Nivel escuincle");
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.x = 4;
				GameObject.Find("Puzzle").GetComponentInChildren<DemoMemoryPuzzle>().size.y = 3;
			}
		}
		else
		{
			if(Camera.main.aspect >= 1.2f && Camera.main.aspect <= 1.39f)
			{
				Camera.main.orthographicSize = 7.3f;
			}
			
			if(Camera.main.aspect >= 1.4f && Camera.main.aspect <= 1.6f)
			{
				Camera.main.orthographicSize = 6.5f;
				bg.transform.localPosition = new Vector3(-0.15f, 3.0f, -11.6f);
			}
			
			if(Camera.main.aspect >= 1.61f && Camera.main.aspect <= 1.8f)
			{
				Camera.main.orthographicSize = 5.57f;
				bg.transform.localPosition = new Vector3(-0.15f, 3.0f, -11.6f);
			} 
		}

	}

	void OnGUI()
	{
		// A square of side height/6, inset height/20 from the left and bottom edges; at 720 pixels
		// high it is 120 pixels wide at x 36, y 564.
		if( GUI.Button( 
		               new Rect( Screen.height / 20,
		                        Screen.height - Screen.height / 6 - Screen.height / 20,
		                        Screen.height / 6, 
		                        Screen.height / 6 
		                        ), 
		               string.Empty,
		               botonHub 
		               ) == true ){

			// Removes the object named MusicTrack before loading scene index 1, so it does not
			// carry over if it was kept alive across loads.
			Destroy(GameObject.Find("MusicTrack"));
			Application.LoadLevel(1);
		}
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		nube1.transform.Translate(Time.deltaTime * lowVel, 0, 0);
		nube2.transform.Translate(Time.deltaTime * highVel, 0, 0);
		nube3.transform.Translate(Time.deltaTime * -lowVel, 0, 0);
		nube4.transform.Translate(Time.deltaTime * -highVel, 0, 0);

		// Clouds moving right jump from past 13.5 back to -13, and the left-moving ones the other
		// way, so the same four objects loop forever.
		if(nube1.transform.localPosition.x > 13.5f)
			nube1.transform.localPosition = new Vector3(-13f, nube1.transform.localPosition.y, nube1.transform.localPosition.z);
		if(nube2.transform.localPosition.x > 13.5f)
			nube2.transform.localPosition = new Vector3(-13f, nube2.transform.localPosition.y, nube2.transform.localPosition.z);
		if(nube3.transform.localPosition.x < -13.5f)
			nube3.transform.localPosition = new Vector3(13f, nube3.transform.localPosition.y, nube3.transform.localPosition.z);
		if(nube4.transform.localPosition.x < -13.5f)
			nube4.transform.localPosition = new Vector3(13f, nube4.transform.localPosition.y, nube4.transform.localPosition.z);


		if (Input.GetMouseButtonDown(0)){
			
			Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePos2D.z = 0;
			
			// A zero direction with a 0.1 distance makes this a point test at the clicked world
			// position.
			RaycastHit2D hit = Physics2D.Raycast(mousePos2D, new Vector2(0, 0), 0.1f, mask.value);
			
			if (hit.collider != null) {
				GetComponent<AudioSource>().clip = btnSound;
				GetComponent<AudioSource>().Play();
				if(hit.collider.name == "nivel")
				{
					GameObject.Find("timbre").GetComponent<AudioSource>().Play();
					Application.LoadLevel(5);
				}
				if(hit.collider.name == "flechaD")
				{
					cont++;
				}
				if(hit.collider.name == "flechaI")
				{
					cont--;
				}
				// Wrapping keeps cont in 1..5. The switch runs for any hit collider, so clicking
				// any collider on layer 0 rewrites the sprite and "nivel" with the current value.
				if(cont == 6)
					cont = 1;
				if(cont == 0)
					cont = 5;
				switch(cont)
				{
				case 1:
					nivel.GetComponent<SpriteRenderer>().sprite = morro;
					PlayerPrefs.SetInt("nivel", 1);
					break;
				case 2:
					nivel.GetComponent<SpriteRenderer>().sprite = chamaco;
					PlayerPrefs.SetInt("nivel", 2);
					break;
				case 3:
					nivel.GetComponent<SpriteRenderer>().sprite = joven;
					PlayerPrefs.SetInt("nivel", 3);
					break;
				case 4:
					nivel.GetComponent<SpriteRenderer>().sprite = chato;
					PlayerPrefs.SetInt("nivel", 4);
					break;
				case 5:
					nivel.GetComponent<SpriteRenderer>().sprite = escuincle;
					PlayerPrefs.SetInt("nivel", 5);
					break;
				}
			}
			
		}
	}
}
