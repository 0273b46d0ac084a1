/*
 * Holds only a static puzzleActive flag, kept out of Unity serialization, and two private fields.
 */
using UnityEngine;



public class PuzzleQuit : MonoBehaviour
{
	private string desc;

	private RaycastHit hit;

	[System.NonSerialized]
	public static bool puzzleActive;
}
