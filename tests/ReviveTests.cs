/*
 * Checks the revive prompt's countdown in the Game and CS_Game scenes and what its continuar
 * message does in each. It also covers the ad wrapper's platform checks, the follower offset and
 * the volverHub exit. Time advances through Play.Frames at 0.05 s a frame. Results are read from
 * scene objects, static flags and the host's event list. Static flags such as
 * PlayerManager.puedeMorir are set before Play.Open so the scene starts with them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ReviveTests {
	/// <summary>
	/// Looked up on every use, so it is null once the prompt object is gone.
	/// </summary>
	static GameObject Prompt => GameObject.Find ("popRevivir");

	// Runs frames until the prompt closes; the labels it showed, checked to follow each other a
	// second apart.
	static List<string> Countdown (Text contador) {
		var shown = new List<string> ();
		float last = Time.time;
		// Stops when the label's parent, the prompt, goes inactive, or after 200 frames, which is
		// 10 s at 0.05 s a frame.
		for (int frame = 0; frame < 200 && contador.gameObject.transform.parent.gameObject.activeSelf; frame++) {
			string before = contador.text;
			Play.Frames (1);
			// Only changes are recorded, so the starting label never appears in the list.
			if (contador.text != before) {
				shown.Add (contador.text);
				// The first change has nothing earlier to measure from; later ones must be 1 to
				// 1.2 s apart, allowing slack for the 0.05 s frame.
				if (shown.Count > 1)
					Assert.InRange (Time.time - last, 1f, 1.2f);
				last = Time.time;
			}
		}
		return shown;
	}

	[Fact]
	public void CountdownEndsTheRunInBothGames () {
		Host.Reset ();
		Play.Open ("Game");
		Assert.Equal (new[] { "4", "3", "2", "1", "0" }, Countdown (Play.Get<Text> ("contador")));
		// In Game the count runs 4 down to 0, and then the end screen is present.
		Assert.NotNull (GameObject.Find ("EndScreen"));

		Host.Reset ();
		Play.Open ("CS_Game");
		Countdown (Play.Get<Text> ("contador"));
		// In CS_Game, GameOver appears only two frames after the prompt closes, and no EndScreen
		// is used.
		Assert.Null (GameObject.Find ("GameOver"));
		Play.Frames (2);
		Assert.NotNull (GameObject.Find ("GameOver"));
		Assert.Null (GameObject.Find ("EndScreen"));
	}

	[Fact]
	public void ContinuarInCsGameShowsTheVideoAndBannerAndBringsThePlayerBack () {
		Host.Reset ();
		Application.platform = RuntimePlatform.Android;
		Play.Open ("CS_Game");
		Prompt.SendMessage ("continuar");
		// Events from index 1 on: the rewarded video, its finished log, the banner, then a log
		// that no object received Revivir.
		Assert.Equal (new[] { "ad: rewardedVideo", "log: Finished", "ad: banner YOUR_AD_UNIT_ID", "log: SendMessage Revivir has no receiver!" }, Host.Events.GetRange (1, 4));
		Assert.Null (Prompt);
		// The game controller's revive flag is cleared and the player is still present.
		Assert.False (Play.Get<IPHGameController> ("GameController").revive);
		Assert.NotNull (GameObject.Find ("Player"));
	}

	[Fact]
	public void ContinuarInGameRevivesThroughLevelManagerAndRestartsFromSix () {
		Host.Reset ();
		Application.platform = RuntimePlatform.Android;
		PlayerManager.puedeMorir = false;
		LevelGenerator.oportunidadRevive = true;
		Play.Open ("Game");
		Play.Frames (25);
		GameObject prompt = Prompt;
		// After 1.25 s the label has dropped one step to 4.
		Assert.Equal ("4", Play.Get<Text> ("contador").text);
		prompt.SendMessage ("continuar");
		Assert.True (PlayerManager.puedeMorir);
		Assert.False (LevelGenerator.oportunidadRevive);
		Assert.NotNull (GameObject.Find ("Player"));
		Assert.Contains ("ad: rewardedVideo", Host.Events);
		Assert.False (prompt.activeSelf);

		// Reactivating the prompt restarts the count from 5, so the list now holds six labels.
		prompt.SetActive (true);
		Assert.Equal (new[] { "5", "4", "3", "2", "1", "0" }, Countdown (Play.Get<Text> ("contador")));
	}

	[Fact]
	public void AdsInitialiseOnlyOnMobileAndShowWhenReady () {
		Host.Reset ();
		Advertisement.isSupported = false;
		MyUnityAds ads = new MyUnityAds ();
		ads.initAds ();
		// With ads unsupported, initAds only logs; the calls after it, still on a non-mobile
		// platform, add no event.
		Assert.Equal (new[] { "log: Platform not supported" }, Host.Events);

		Advertisement.isSupported = true;
		ads.initAds ();
		ads.activateUnityAds ();
		ads.activateUnityAdsNoRw ();
		Assert.Single (Host.Events);

		Application.platform = RuntimePlatform.IPhonePlayer;
		ads.initAds ();
		ads.activateUnityAds ();
		ads.activateUnityAdsNoRw ();
		// On iPhone both the rewarded and the plain video play, each followed by a Finished log.
		Assert.Equal (new[] { "ad: rewardedVideo", "log: Finished", "ad: video", "log: Finished" }, Host.Events.GetRange (1, 4));
	}

	[Fact]
	public void FollowKeepsBelowAndLeftOfItsTarget () {
		Host.Reset ();
		Play.Open ("Game");
		GameObject.Find ("LevelManager").GetComponent<LevelManager> ().player.transform.position = new Vector3 (3, 2, 0);
		Play.Frames (1);
		Vector3 at = GameObject.Find ("Sombra").transform.position;
		// With the target at (3, 2), the follower sits 1.2 left and 0.5 below it, at z 1.
		Assert.Equal (1.8f, at.x, 4);
		Assert.Equal (1.5f, at.y, 4);
		Assert.Equal (1f, at.z);
	}

	[Fact]
	public void VolverHubMutesTheMusicAndLoadsTheHub () {
		Host.Reset ();
		Play.Open ("Game");
		AudioSource music = Play.Get<AudioSource> ("MusicTrack");
		GameObject.Find ("volverHub").SendMessage ("backToHub");
		// Muting happens at once; the hub level 1 loads a frame later.
		Assert.True (music.mute);
		Play.Frames (1);
		Assert.Equal (1, Application.loadedLevel);
	}
}
