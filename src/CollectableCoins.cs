using UnityEngine;



/// <summary>
/// Shared coin counts: coins held, and coins spent, which picks the ending.
/// </summary>
public class CollectableCoins : MonoBehaviour
{
	[System.NonSerialized]
	public static int coinTotal;

	[System.NonSerialized]
	public static int coinsSpent;
}
