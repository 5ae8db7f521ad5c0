/*
 * Covers the title scene "2", where arrows step a saved level that decides the grid of the Demo
 * puzzle. It also checks the clouds, the camera fit, the hub button and the music object that
 * outlives level loads. Screen points assume 1280x720 unless a test sets Screen.width and height
 * before opening. The nivel pref the title saves is what Demo reads when it opens.
 */
using UnityEngine;
using Xunit;

public class TitleTests {
	// Screen points on 1280x720 with the title camera at 5.57: the arrows, "nivel" and the hub button.
	const float RightX = 898, LeftX = 382, CentreX = 640, CentreY = 360, HubButton = 90;

	/// <summary>
	/// Found on each use, so it refers to the inicio of the scene that is open.
	/// </summary>
	static inicio Title => Play.Get<inicio> ("inicio");

	/// <summary>
	/// Checks the saved pref and the shown sprite together, so each step has to update both.
	/// </summary>
	static void AssertLevel (int level, string sprite) {
		Assert.Equal (level, PlayerPrefs.GetInt ("nivel"));
		Assert.Equal (sprite, Play.Get<SpriteRenderer> ("nivel").sprite.name);
	}

	[Fact]
	public void ArrowsStepTheLevelWithWrapAndSaveIt () {
		Host.Reset ();
		Play.Open ("2");
		Play.Tap (RightX, CentreY);
		// From the start, right gives 1; left from 1 then goes to 5 and then to 4.
		AssertLevel (1, "morro");
		AudioSource sound = Play.Get<AudioSource> ("inicio");
		Assert.Equal ("btnSound", sound.clip.name);
		// Each arrow tap plays btnSound on the inicio object.
		Assert.True (sound.isPlaying);
		Play.Tap (LeftX, CentreY);
		AssertLevel (5, "escuincle");
		Play.Tap (LeftX, CentreY);
		AssertLevel (4, "chato");
	}

	[Fact]
	public void TapOnNivelRingsAndOpensThePuzzleWithItsGrid () {
		Host.Reset ();
		Play.Open ("2");
		Play.Tap (RightX, CentreY);
		// Two right taps leave level 2, which the grid table in the later test maps to 6 by 5.
		Play.Tap (RightX, CentreY);
		AudioSource timbre = Play.Get<AudioSource> ("timbre");
		Play.Tap (CentreX, CentreY);
		Assert.True (timbre.isPlaying);
		Assert.Equal ("Demo", Application.loadedLevelName);
		Play.Frames (1);
		Assert.Equal (new Vector2 (6, 5), Play.Get<DemoMemoryPuzzle> ("DemoMemoryPuzzle").size);
	}

	[Fact]
	public void CloudsDriftAndLoopAndTheCameraFitsTheAspect () {
		Host.Reset ();
		Play.Open ("2");
		Assert.Equal (5.57f, Camera.main.orthographicSize);
		// At 16:9 the camera size is 5.57 with this background offset; at 4:3 it becomes 7.3 with
		// the background at (0, 0, 10).
		Assert.Equal (new Vector3 (-0.15f, 3.0f, -11.6f), Title.bg.transform.localPosition);
		// nube1 at 13.48 jumps to -13 and nube3 at -13.48 to 13 within one frame, while nube2
		// drifts right and nube4 left at 0.8 a second, 0.04 per frame.
		Title.nube1.transform.localPosition = new Vector3 (13.48f, 4);
		Title.nube3.transform.localPosition = new Vector3 (-13.48f, 4);
		float nube2 = Title.nube2.transform.localPosition.x, nube4 = Title.nube4.transform.localPosition.x;
		Play.Frames (1);
		Assert.Equal (-13f, Title.nube1.transform.localPosition.x);
		Assert.Equal (13f, Title.nube3.transform.localPosition.x);
		Assert.Equal (nube2 + 0.8f * Play.Step, Title.nube2.transform.localPosition.x, 4);
		Assert.Equal (nube4 - 0.8f * Play.Step, Title.nube4.transform.localPosition.x, 4);

		Host.Reset ();
		Screen.width = 1024;
		Screen.height = 768;
		Play.Open ("2");
		Assert.Equal (7.3f, Camera.main.orthographicSize);
		Assert.Equal (new Vector3 (0, 0, 10), Title.bg.transform.localPosition);
	}

	[Fact]
	public void HubButtonDropsTheMusicAndLoadsTheHub () {
		Host.Reset ();
		Play.Open ("2");
		// The bottom-left tap loads the hub and removes MusicTrack.
		Play.Tap (HubButton, HubButton);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Null (GameObject.Find ("MusicTrack"));
	}

	[Fact]
	public void PuzzleGridFollowsTheSavedLevelAndFontsTheAspect () {
		Vector2[] grids = { new Vector2 (4, 4), new Vector2 (5, 4), new Vector2 (6, 5), new Vector2 (8, 6), new Vector2 (10, 8), new Vector2 (4, 3) };
		// The index is the saved nivel, 0 to 5, and the entry is the Demo grid size.
		for (int level = 0; level <= 5; level++) {
			Host.Reset ();
			PlayerPrefs.SetInt ("nivel", level);
			Play.Open ("Demo");
			Assert.Equal (grids[level], Play.Get<DemoMemoryPuzzle> ("DemoMemoryPuzzle").size);
		}
		// Fonts are read after the last loop pass at the default screen size; at 1024x768 they
		// drop to 28 and 40, with a camera size of 7.
		Assert.Equal (62, Play.Get<GUIText> ("tiempo").fontSize);
		Assert.Equal (90, Play.Get<GUIText> ("numMov").fontSize);

		Host.Reset ();
		Screen.width = 1024;
		Screen.height = 768;
		Play.Open ("Demo");
		Assert.Equal (7f, Camera.main.orthographicSize);
		Assert.Equal (28, Play.Get<GUIText> ("tiempo").fontSize);
		Assert.Equal (40, Play.Get<GUIText> ("numMov").fontSize);
	}

	[Fact]
	public void TapOnSceneChangeLoadsGame () {
		Host.Reset ();
		Play.Open ("6");
		// A centre tap on scene 6 loads Game.
		Play.Tap (CentreX, CentreY);
		Assert.Equal ("Game", Application.loadedLevelName);
	}

	[Fact]
	public void MusicSurvivesALevelLoad () {
		Host.Reset ();
		Play.Open ("2");
		GameObject musicTrack = GameObject.Find ("MusicTrack");
		Play.Open ("5");
		// MusicTrack is the same object after loading 5, while timbre does not carry over.
		Assert.Same (musicTrack, GameObject.Find ("MusicTrack"));
		Assert.Null (GameObject.Find ("timbre"));
	}
}
