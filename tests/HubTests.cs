/*
 * Exercises the carousel scene "1" and the hub scene through the Play helpers. Each test resets
 * the host, sets unlock prefs, opens a level, and then taps screen points or sends messages. It
 * then checks positions, textures, animator triggers, the loaded level and recorded host events.
 * The carousel holds brincale, memorama and vuelta 28 units apart: the centre-tap test shows
 * brincale in front at start, with one left turn bringing memorama and a second bringing vuelta.
 * Unlock prefs are written before Play.Open, so the scene sees them when it opens.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HubTests {
	// Screen points on 1280x720: the arrows and the centre of the carousel.
	const float LeftX = 60, RightX = 1200, ArrowY = 330, CentreX = 640, CentreY = 360;

	/// <summary>
	/// Looked up again on every use, so it refers to the camera of whichever scene is open now.
	/// </summary>
	static menuH Menu => Play.Get<menuH> ("Main Camera");

	/// <summary>
	/// Reads local x, the axis the carousel slides its games along; a centred game sits near 0.
	/// </summary>
	static float X (string name) => GameObject.Find (name).transform.localPosition.x;

	/// <summary>
	/// Writes the string "true"; tests call it before Play.Open so the scene picks up the unlock.
	/// </summary>
	static void Unlock (string pref) { PlayerPrefs.SetString (pref, "true"); }

	[Fact]
	public void LeftArrowTurnsOneStepATouchAndChangesTheCylindersLater () {
		Host.Reset ();
		Unlock ("memoramaUnlock");
		Play.Open ("1");
		Play.Tap (LeftX, ArrowY);
		// This second tap comes one frame after the first, while that turn is still running, yet
		// after 25 frames memorama, one step from the start, is the one centred.
		Play.Tap (LeftX, ArrowY);
		// Five frames in, the first cylinder still shows the old art; the textures swap only once
		// the turn has finished.
		Play.Frames (5);
		Assert.Equal ("cantinflapp1", Menu.cilindro1mat.mainTexture.name);
		Play.Frames (20);
		Assert.InRange (X ("memorama"), -1, 1);
		Assert.InRange (X ("brincale"), -28, -26);
		// One left turn fires exactly one "out" trigger on cilindro1.
		Assert.Equal (new[] { "out" }, Play.Get<Animator> ("cilindro1").triggers);
		Assert.Equal ("memorama1", Menu.cilindro1mat.mainTexture.name);
		Assert.Equal ("memorama2", Menu.cilindro2mat.mainTexture.name);

		Play.Tap (LeftX, ArrowY);
		Play.Frames (25);
		Assert.InRange (X ("vuelta"), -1, 1);
		// On this step brincale wraps from the left side to exactly +28.
		Assert.Equal (28, X ("brincale"));
		// vuelta was never unlocked in this test, so its cylinder art is transparent.
		Assert.Equal ("transparent", Menu.cilindro1mat.mainTexture.name);
	}

	[Fact]
	public void RightArrowTurnsTheOtherWayAndWraps () {
		Host.Reset ();
		Play.Open ("1");
		Play.Tap (RightX, ArrowY);
		Play.Frames (25);
		// One right turn from the start wraps round to vuelta and pushes memorama to -28; a second
		// brings memorama to the centre, each step triggering "out" on cilindro2.
		Assert.InRange (X ("vuelta"), -1, 1);
		Assert.Equal (-28, X ("memorama"));
		Play.Tap (RightX, ArrowY);
		Play.Frames (25);
		Assert.InRange (X ("memorama"), -1, 1);
		Assert.Equal (new[] { "out", "out" }, Play.Get<Animator> ("cilindro2").triggers);
	}

	[Fact]
	public void TapOnTheCentredUnlockedGameLoadsIt () {
		// levels[turns] is the level the centre tap should load after that many left turns: 0
		// turns gives 6, 1 gives 2, 2 gives 3.
		int[] levels = { 6, 2, 3 };
		for (int turns = 0; turns < 3; turns++) {
			Host.Reset ();
			Unlock ("memoramaUnlock");
			Unlock ("vueltaMundoUnlock");
			Play.Open ("1");
			for (int turn = 0; turn < turns; turn++) {
				Play.Tap (LeftX, ArrowY);
				// 25 frames of 0.05 s let each turn finish before the next tap.
				Play.Frames (25);
			}
			Play.Tap (CentreX, CentreY);
			Assert.Equal (levels[turns], Application.loadedLevel);
		}
	}

	[Fact]
	public void LockedGameKeepsItsColliderOffAndShowsTransparent () {
		Host.Reset ();
		Play.Open ("1");
		Play.Tap (LeftX, ArrowY);
		Play.Frames (25);
		Play.Tap (CentreX, CentreY);
		Play.Frames (1);
		// memorama is locked here, so the centre tap loads nothing and the level stays 1.
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (Play.Get<Collider> ("memorama").enabled);
		Assert.Equal ("transparent", Menu.cilindro2mat.mainTexture.name);
	}

	[Fact]
	public void UnlockPrefsSwapArtAndEnableTheGames () {
		Host.Reset ();
		Unlock ("vueltaMundoUnlock");
		Play.Open ("1");
		// With only vuelta unlocked, vuelta gets its button image, sprite and collider, while
		// memorama keeps its collider off and its instruction shown.
		Assert.Equal ("btnVueltaMundoImg", Play.Get<Renderer> ("vuelta").material.mainTexture.name);
		Assert.Equal ("vueltamundoUnblck", Play.Get<SpriteRenderer> ("vueltaMundoSpr").sprite.name);
		Assert.True (Play.Get<Collider> ("vuelta").enabled);
		Assert.False (Play.Get<Collider> ("memorama").enabled);
		Assert.True (Menu.instruccionMemorama.activeSelf);
		Assert.False (Menu.instruccionVuelta.activeSelf);

		Unlock ("memoramaUnlock");
		// Reopening after the second pref shows the scene reads unlocks each time it opens.
		Play.Open ("1");
		Assert.Equal ("btnMemoramaImg", Play.Get<Renderer> ("memorama").material.mainTexture.name);
		Assert.Equal ("memoramaUnblck", Play.Get<SpriteRenderer> ("memoraSpr").sprite.name);
		Assert.True (Play.Get<Collider> ("memorama").enabled);
		Assert.False (Menu.instruccionMemorama.activeSelf);
	}

	[Fact]
	public void PromoImageAlternatesBetweenTheTwoUrls () {
		Host.Reset ();
		Play.Open ("1");
		Play.Frames (1);
		Assert.Contains ("www: http://ads-two.example/publicidad/images/publicidad_0001.png", Host.Events);
		// One frame after opening, the image request is logged but the button sprite is still
		// blank.
		Assert.Equal ("blank", Play.Get<Image> ("boton").sprite.name);
		// The url pref goes 1 then 2 on successive opens, and the requested address alternates
		// with it.
		Assert.Equal (1, PlayerPrefs.GetInt ("url"));
		Play.Open ("1");
		Play.Frames (1);
		Assert.Contains ("www: http://ads-one.example/publicidad/images/publicidad_0001.png", Host.Events);
		Assert.Equal (2, PlayerPrefs.GetInt ("url"));
	}

	[Fact]
	public void NewGamePopupOpensAfterThreeSecondsAndStopsTheMenu () {
		Host.Reset ();
		Play.Open ("1");
		Play.Frames (58);
		// Open's frame plus 58 is 59 steps, 2.95 s, so the popup is still absent; three more
		// frames pass three seconds.
		Assert.Null (GameObject.Find ("popPublicidad"));
		Play.Frames (3);
		GameObject popup = GameObject.Find ("popPublicidad");
		Assert.False (Menu.enabled);
		Play.Tap (LeftX, ArrowY);
		Play.Frames (25);
		// With the menu disabled the arrow tap reaches no cylinder, so no trigger fires.
		Assert.Empty (Play.Get<Animator> ("cilindro1").triggers);

		popup.SendMessage ("pop", "Descargar");
		Assert.Contains ("open: http://arcade-studio.example/publicidad/index.html", Host.Events);
		// Descargar opens a page chosen by the url pref, so setting it to 2 switches the address.
		PlayerPrefs.SetInt ("url", 2);
		popup.SendMessage ("pop", "Descargar");
		Assert.Contains ("open: http://partner-studio.example/publicidad/index.html", Host.Events);
		// NO hides the popup, re-enables the menu and stores the current time in the static
		// menuH.currentTime.
		popup.SendMessage ("pop", "NO");
		Assert.False (popup.activeSelf);
		Assert.True (Menu.enabled);
		Assert.Equal (Time.time, menuH.currentTime);
	}

	[Fact]
	public void BackKeyOnAndroidOpensTheExitPopup () {
		Host.Reset ();
		Play.Open ("1");
		Host.Press (KeyCode.Escape);
		Play.Frames (1);
		// On the default platform Escape opens nothing.
		Assert.Null (GameObject.Find ("popSalir"));

		// Once the platform reads Android the same key opens popSalir and disables the menu.
		Application.platform = RuntimePlatform.Android;
		Host.Press (KeyCode.Escape);
		Play.Frames (1);
		GameObject popup = GameObject.Find ("popSalir");
		Assert.False (Menu.enabled);
		popup.SendMessage ("salir", "NO");
		Assert.False (popup.activeSelf);
		Assert.True (Menu.enabled);
		popup.SendMessage ("salir", "SI");
		Assert.Contains ("quit", Host.Events);
	}

	[Fact]
	public void PopupsIgnoreUnknownOptions () {
		Host.Reset ();
		Play.Open ("1");
		Menu.popSalir.SetActive (true);
		Menu.popPublicidad.SetActive (true);
		// The menu is disabled by hand to check that an unknown option leaves it disabled.
		Menu.enabled = false;
		Menu.popSalir.SendMessage ("salir", "QUIZAS");
		Menu.popPublicidad.SendMessage ("pop", "QUIZAS");
		Assert.True (Menu.popSalir.activeSelf);
		Assert.True (Menu.popPublicidad.activeSelf);
		Assert.False (Menu.enabled);
		Assert.DoesNotContain (Host.Events, e => e == "quit" || e.StartsWith ("open: "));
	}

	[Fact]
	public void HubButtonsLoadTheirLevels () {
		// 1280 wide: buttons 320x64, stacked from the top.
		float[] heights = { 700, 630, 570 };
		// With y measured from the bottom, 700, 630 and 570 are 20, 90 and 150 points from the
		// top, one inside each 64-point button; they load levels 2, 3 and 1.
		int[] levels = { 2, 3, 1 };
		for (int button = 0; button < 3; button++) {
			Host.Reset ();
			Play.Open ("HUB");
			Play.Tap (100, heights[button]);
			Assert.Equal (levels[button], Application.loadedLevel);
		}
	}

	[Fact]
	public void IntroEndLoadsTheHub () {
		Host.Reset ();
		Play.Open ("0");
		// finIntro on the intro object loads the scene named Menu a frame later, with menuH on its
		// camera.
		GameObject.Find ("intro").SendMessage ("finIntro");
		Play.Frames (1);
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("Main Camera").GetComponent<menuH> ());
	}
}
