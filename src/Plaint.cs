/*
 * Keeps its object alive across scene loads until OpeningTitle destroys it by name.
 */
using UnityEngine;



public class Plaint : MonoBehaviour
{
	public virtual void  Start()
	{
		DontDestroyOnLoad(gameObject);
	}
}
