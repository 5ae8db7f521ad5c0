/*
 * Holds one static bool, oportunidadRevive, readable and settable without any instance.
 */
using UnityEngine;

public class LevelGenerator : MonoBehaviour {
	public static bool oportunidadRevive;
}
