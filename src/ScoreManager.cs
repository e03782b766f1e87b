/*
 * Tracks the run's score and turns kills and score thresholds into scrap. enemyDestroyed spawns
 * scrap pickups, setScrap adds collected scrap to the global total, and
 * UpdateHighscoreAndSelectedScrap settles bonus scrap, the high score and the saved scrap total.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
	public float currentScore;
	
	private int xScrapDir;
	private int yScrapDir;

	public float bonusScrapEarned;

    /// <summary>
    /// Called from GameplayState.OnActivate to initialize the Score Manager.
    /// </summary>
    public void OnActivate()
    {
		bonusScrapEarned = 0;
    }

	/// <summary>
	/// When an enemy is destroyed, drop scrap for each point of its scrap reward.
	/// </summary>
	public void enemyDestroyed(EnemyType enemyType, int enemyLevel, float scrapReward, Vector3 pos, ProjectileType hitBy)
	{
		PlayerPrefsManager.UnitKilled(enemyType, hitBy);
		
		if(scrapReward > 0)
		{
			GameObject scrap;
		
			// The float bound rounds a fractional reward up: a reward of 2.5 runs i = 0, 1, 2 and
			// spawns three pieces, each worth 1.
			for(int i = 0; i < scrapReward; i++)
			{
				scrap = Instantiate(Resources.Load("Player/Scrap Metal"), pos, Quaternion.identity) as GameObject;
				scrap.transform.localScale = new Vector3(2, 2, 1);
			
				ScrapEntity script = scrap.GetComponent<ScrapEntity>();
				script.setScrap(1);
				script.initialize();
			}
		}
	}

	/// <summary>
	/// Give the player some scrap.
	/// </summary>
	/// <param name="scrapAmount">Amount of scrap.</param>
	public void setScrap(int scrapAmount)
	{
		GlobalVars.scrapMetal += scrapAmount;
		Managers.Interface.UpdateScrapLabel();
	}

	public void UpdateHighscoreAndSelectedScrap()
	{
		// Each row holds a score threshold and its bonus, and every threshold reached adds its
		// bonus, so with rows 1000/5 and 5000/20 a score of 6000 earns 25.
		for (int i = 0; i < GlobalVars.scoreBonusScrap.GetLength(0); i++)
		{
			if (currentScore >= GlobalVars.scoreBonusScrap[i, 0])
			{
				bonusScrapEarned += GlobalVars.scoreBonusScrap[i, 1];
			}
		}
		
		if (currentScore > PlayerPrefsManager.GetHighscore(GlobalVars.activeSector)) 
		{
			PlayerPrefsManager.SetHighscore(GlobalVars.activeSector, (int)currentScore);
			Managers.Victory.newHighScore = true;
		}
		
		// Only collected scrap is doubled, and the bonus is added afterwards: 50 doubled to 100,
		// plus a bonus of 20, saves 120.
		GlobalVars.scrapMetal = GlobalVars.scrapDoubler ? GlobalVars.scrapMetal * 2 : GlobalVars.scrapMetal;
		
		int totalScrapEarned = GlobalVars.scrapMetal + (int)bonusScrapEarned;
		
		PlayerPrefsManager.SaveVars(PlayerPrefsManager.prefsNames[PrefsName.CURRENT_SCRAP], totalScrapEarned, true);
		
		PlayerPrefsManager.scrapEarned = totalScrapEarned;
	}	
}
