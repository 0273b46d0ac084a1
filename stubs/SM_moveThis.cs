// Stand-in for the effects pack's SM_moveThis script: not the pack's code.
using UnityEngine;

/// <summary>
/// Moves its transform up by translationSpeedY units a second.
/// </summary>
public class SM_moveThis : MonoBehaviour
{
	public float translationSpeedY;

	public virtual void  Update()
	{
		transform.position += Vector3.up * translationSpeedY * Time.deltaTime;
	}
}
