using UnityEngine;



/// <summary>
/// On "DONTDESTROY": NewGame starts a new game's progress.
/// </summary>
public class GameProgress : MonoBehaviour
{
	public virtual void  NewGame()
	{
		CollectableCoins.coinsSpent = 0;
		OfficerPuzzle.evidenceNumber = 0;
	}
}
