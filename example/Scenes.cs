// The game's scenes, built in code as the scene files would hold them: the objects the scripts look
// up or are wired to, with blank placeholders for art and sound.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	// The build settings: scene names by level index.
	public static readonly string[] Levels = { "Intro", "Menu", "Memorama", "VueltaMundo", "HUB", "Demo", "Brincale", "Game", "CS_Game" };

	/// <summary>
	/// Loads a level, by name or by index written in digits, in a frame of its own.
	/// </summary>
	public static void Open (string level) {
		Host.Levels = Levels;
		Host.Loaded = Build;
		if (int.TryParse (level, out int index))
			Application.LoadLevel (index);
		else
			Application.LoadLevel (level);
		Host.Frame (0);
	}

	static void Build (string scene) {
		switch (scene) {
		case "Intro":
			Obj ("intro").AddComponent<introAnimado> ();
			break;
		case "Menu":
			Menu ();
			break;
		case "HUB":
			Obj ("HUB").AddComponent<HUB> ();
			break;
		case "Memorama":
		case "Demo":
			Memorama (scene == "Demo");
			break;
		case "Brincale":
			Obj ("Main Camera", 0, 0, -10).AddComponent<Camera> ();
			Obj ("Jugar").AddComponent<SceneChange> ().gameObject.AddComponent<Collider> ().size = new Vector3 (4, 2, 1);
			break;
		case "Game":
		case "CS_Game":
			Runner ();
			break;
		}
	}

	static void Menu () {
		GameObject camera = Obj ("Main Camera", 0, 0, -10);
		camera.AddComponent<Camera> ();
		menuH menu = Art (camera.AddComponent<menuH> ());
		menu.btnPos = Obj ("btnPos");
		menu.btnPosFinal = Obj ("btnPosFinal", -28);
		menu.btnPosInicial = Obj ("btnPosInicial", 28);
		menu.btnMemorama = GameButton ("memorama", 28, false);
		menu.btnCantinflapp = GameButton ("brincale", 0, true);
		menu.btnVuelta = GameButton ("vuelta", -28, false);
		menu.flechaIzquierda = Arrow ("flechaIzquierda", 0.02f);
		menu.flechaDerecha = Arrow ("flechaDerecha", 0.9f);
		menu.cilindro1 = Obj ("cilindro1", -20, 0, 5);
		menu.cilindro1.AddComponent<Animator> ();
		menu.cilindro2 = Obj ("cilindro2", 20, 0, 5);
		menu.cilindro2.AddComponent<Animator> ();
		menu.popSalir = Obj ("popSalir", active: false);
		menu.popSalir.AddComponent<popUpSalir> ();
		menu.popPublicidad = Obj ("popPublicidad", active: false);
		menu.popPublicidad.AddComponent<popUpNuevoJuego> ().boton = Obj ("Descargar", parent: menu.popPublicidad).AddComponent<Button> ();
		menu.vueltaMundoSpr = Obj ("vueltaMundoSpr", -28, -12);
		menu.vueltaMundoSpr.AddComponent<SpriteRenderer> ().sprite = Picture ("vueltaMundoBloqueado");
		menu.memoraSpr = Obj ("memoraSpr", 28, -12);
		menu.memoraSpr.AddComponent<SpriteRenderer> ().sprite = Picture ("memoramaBloqueado");
		menu.instruccionMemorama = Obj ("instruccionMemorama", active: false);
		menu.instruccionVuelta = Obj ("instruccionVuelta");
		GameObject boton = Obj ("boton", 0, -20);
		boton.AddComponent<Image> ();
		menu.boton = boton.AddComponent<Button> ();
	}

	// The memorama title with its level select, or the puzzle ("Demo"); both run inicio.
	static void Memorama (bool demo) {
		Obj ("Main Camera", 0, 0, -10).AddComponent<Camera> ();
		GameObject title = Obj ("inicio");
		title.AddComponent<AudioSource> ();
		inicio script = Art (title.AddComponent<inicio> ());
		script.nube1 = Obj ("nube1", -10, 4);
		script.nube2 = Obj ("nube2", -3, 3);
		script.nube3 = Obj ("nube3", 3, 4);
		script.nube4 = Obj ("nube4", 10, 3);
		if (demo) {
			Obj ("DemoMemoryPuzzle", parent: Obj ("Puzzle")).AddComponent<DemoMemoryPuzzle> ().size = new Vector2 (4, 4);
			Obj ("tiempo").AddComponent<GUIText> ();
			Obj ("numMov").AddComponent<GUIText> ();
			return;
		}
		script.nivel = Obj ("nivel");
		script.nivel.AddComponent<SpriteRenderer> ().sprite = script.escuincle;
		script.nivel.AddComponent<Collider> ().size = new Vector3 (4, 2, 1);
		Obj ("flechaD", 4).AddComponent<Collider> ().size = new Vector3 (1.5f, 1.5f, 1);
		Obj ("flechaI", -4).AddComponent<Collider> ().size = new Vector3 (1.5f, 1.5f, 1);
		script.bg = Obj ("bg", 0, 0, 10);
		Obj ("timbre").AddComponent<AudioSource> ().clip = script.timbre;
		MusicTrack ();
	}

	// A runner at the moment the player falls: the player is down and the revive prompt counts.
	static void Runner () {
		Obj ("Main Camera", 0, 0, -10).AddComponent<Camera> ();
		GameObject player = Obj ("Player", active: false);
		GameObject controller = Obj ("GameController");
		IPHGameController game = controller.AddComponent<IPHGameController> ();
		game.revive = true;
		game.gameOver = Obj ("GameOver", active: false);
		GameObject prompt = Obj ("popRevivir");
		RevivirController revivir = prompt.AddComponent<RevivirController> ();
		revivir.player = player;
		revivir.gameController = controller;
		revivir.contador = Obj ("contador", parent: prompt).AddComponent<Text> ();
		revivir.contador.text = "5";
		revivir.botonSi = Obj ("botonSi", parent: prompt);
		revivir.botonNo = Obj ("botonNo", parent: prompt);
		Obj ("AdMob").AddComponent<GoogleMobileAdsDemoScript> ();
		Obj ("LevelManager").AddComponent<LevelManager> ().player = player;
		Obj ("GUIManager").AddComponent<GUIManager> ().endScreen = Obj ("EndScreen", active: false);
		Obj ("Sombra", 0, 0, 1).AddComponent<Follow> ().target = player.transform;
		Obj ("volverHub").AddComponent<volverHub> ();
		MusicTrack ();
	}

	// The music, which keeps itself across level loads.
	static void MusicTrack () {
		GameObject musicTrack = Obj ("MusicTrack");
		musicTrack.AddComponent<music> ();
		musicTrack.AddComponent<AudioSource> ().clip = new AudioClip { name = "musica" };
	}

	// A minigame's button on the carousel: a locked game's collider starts off.
	static GameObject GameButton (string name, float x, bool unlocked) {
		GameObject button = Obj (name, x);
		button.AddComponent<Collider> ().size = new Vector3 (14, 14, 1);
		button.GetComponent<Collider> ().enabled = unlocked;
		button.AddComponent<Renderer> ().material = new Material { name = name, mainTexture = Blank (name) };
		return button;
	}

	// An arrow at x in viewport units; menuH sizes its pixelInset.
	static GUITexture Arrow (string name, float x) {
		GameObject arrow = Obj (name, x, 0.4f);
		arrow.AddComponent<AudioSource> ();
		return arrow.AddComponent<GUITexture> ();
	}

	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, bool active = true) {
		GameObject gameObject = new GameObject (name);
		gameObject.transform.parent = parent?.transform;
		gameObject.transform.localPosition = new Vector3 (x, y, z);
		gameObject.SetActive (active);
		return gameObject;
	}

	static Texture2D Blank (string name) => new Texture2D (1, 1) { name = name };

	static Sprite Picture (string name) => Sprite.Create (Blank (name), new Rect (0, 0, 1, 1), new Vector2 (0, 0));

	// Gives each public texture, sprite, sound, material and style field a blank placeholder named
	// after the field.
	static T Art<T> (T component) where T : Component {
		foreach (FieldInfo field in typeof (T).GetFields ()) {
			object art = field.FieldType == typeof (Texture2D) ? Blank (field.Name)
				: field.FieldType == typeof (Sprite) ? Picture (field.Name)
				: field.FieldType == typeof (AudioClip) ? new AudioClip { name = field.Name }
				: field.FieldType == typeof (Material) ? new Material { name = field.Name }
				: field.FieldType == typeof (GUIStyle) ? new GUIStyle () : null;
			if (art != null)
				field.SetValue (component, art);
		}
		return component;
	}
}
