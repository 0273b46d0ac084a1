using UnityEngine;



/// <summary>
/// On "ButtonAchievements": opens the platform's achievements screen.
/// </summary>
public class Achievements : MonoBehaviour
{
	public virtual void  OpenAchievementScreen()
	{
		Social.ShowAchievementsUI();
	}
}
