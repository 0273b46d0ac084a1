using UnityEngine;



/// <summary>
/// Shared state of the item pick-up and its description.
/// </summary>
public class GetItem : MonoBehaviour
{
	[System.NonSerialized]
	public static int InvItemDescEnd;

	[System.NonSerialized]
	public static int GetItemEnd;
}
