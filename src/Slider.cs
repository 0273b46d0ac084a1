using UnityEngine;



/// <summary>
/// On the "Slider" object; the options screen keeps a reference to it.
/// </summary>
public class Slider : MonoBehaviour
{
}
