/*
 * SetVarOn raises the static openingStart flag that Opening polls to begin its cinematic.
 */
using UnityEngine;



public class OpeningVar : MonoBehaviour
{
	[System.NonSerialized]
	public static bool openingStart;

	public virtual void  SetVarOn()
	{
		openingStart = true;
	}
}
