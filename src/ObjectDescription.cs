/*
 * Holds an object's name, description, success text and success flag, all set from outside, and
 * its Start and Update do nothing.
 */
using UnityEngine;



public class ObjectDescription : MonoBehaviour
{
	public string objectName;

	public string objectDescription;

	public string objectSuccessDescription;

	public bool objectSuccess;

	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
	}
}
