/*
 * Only exposes the static int evidenceNumber, which is kept out of Unity serialization.
 */
using UnityEngine;



public class OfficerPuzzle : MonoBehaviour
{
	[System.NonSerialized]
	public static int evidenceNumber;

	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
	}
}
