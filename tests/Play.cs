using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Drives the example's scenes a frame at a time.
static class Play {
	public const float Step = 0.05f;

	// Loads the level and runs its first frame, as a player sees it before touching it.
	public static void Open (string level) {
		Scenes.Open (level);
		Host.Frame (Step);
	}

	public static void Frames (int count) {
		for (; count > 0; count--)
			Host.Frame (Step);
	}

	public static void Tap (float x, float y) {
		Host.Tap (x, y);
		Host.Frame (Step);
	}

	public static T Get<T> (string name) where T : Component => GameObject.Find (name).GetComponent<T> ();
}
