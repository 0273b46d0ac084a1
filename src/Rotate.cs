/*
 * Spins its object each frame at a rate scaled by Time.deltaTime. The axis comes from the first
 * flag set, checked in the order rotateX, rotateFan, rotateCrystal.
 */
using UnityEngine;



public class Rotate : MonoBehaviour
{
	public float rotateSpeed = 1.0f;

	public bool rotateX;

	public float rotateYSpeed = 20.0f;

	public bool rotateFan;

	public bool rotateCrystal;

	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
		if (rotateX)
		{
			transform.Rotate(Vector3.up * Time.deltaTime * rotateSpeed);
		}
		else if (rotateFan)
		{
			transform.Rotate(Vector3.right * Time.deltaTime * rotateSpeed);
		}
		else if (rotateCrystal)
		{
			transform.Rotate(Vector3.forward * Time.deltaTime * rotateSpeed);
		}
		else
		{
			// With no flag set, it turns all three axes at once at rotateYSpeed, which defaults to
			// 20 degrees per second each.
			transform.Rotate(new Vector3(Time.deltaTime * rotateYSpeed, Time.deltaTime * rotateYSpeed, Time.deltaTime * rotateYSpeed));
		}
	}
}
