/*
 * Holds one static bool, puedeMorir, shared by every caller with no instance needed.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {
	public static bool puedeMorir;
}
