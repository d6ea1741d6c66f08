/*
 * Keeps player state that survives scene loads: game mode, score and target, level, per-item
 * counters, and the burger layers and water entries available to play with. The first instance
 * registers as Instance in Awake, and later copies destroy themselves. Start marks the survivor
 * persistent and calls Init, which zeroes the counters and tray total and then rolls a new target
 * through ConfigTarget. AddItemsToUnlockListofPlayer rebuilds both available lists from
 * ConfigBurgerLayer.Instance, and filters by unlock flag only in career mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class ThePlayerManager : MonoBehaviour
{
    public enum GAME_MODE
    {
        Career_Mode,
        Time_Attack,
        Burger_Workshop
    }

	public static ThePlayerManager Instance;

    /// <summary>
    /// Mode read by both ConfigTarget and AddItemsToUnlockListofPlayer, so set it before calling
    /// either.
    /// </summary>
    public GAME_MODE m_eGameMode = GAME_MODE.Career_Mode;
	public int m_iPlayerScore;
	public int m_iPlayerTargetScore;
	public int m_iCurrentLevel;
    public int m_iMaxCurrentLevel;
	public int m_iTotalTrayOfLevel = 0;
    public int m_iCurrentBurgerLayer;
	public ConfigBurgerLayer.BURGER_LAYER m_eNextBurgerLevelOrder;
	/// <summary>
	/// Never created here; AddItemsToUnlockListofPlayer clears it, so it must already exist before
	/// that call.
	/// </summary>
	public List<ConfigBurgerLayer.BURGER_LAYER> LIST_BUGER_LAYER_UNLOCKED;
	public List<ConfigBurgerLayer.WATER> LIST_WATER_UNLOCKED;
	public int m_iMaxBurgerLayerOrder;
	public List<int> LIST_PLAYER_MONEY;
	public int m_iCountBurger = 0;
	public int m_iCountBeer = 0;
	public int m_iCountBake = 0;
	public int m_iCountCoca =0;
	public int m_iCountMilk =0;
	public int m_iCountKhoai = 0;
	public int m_iCountIce = 0;
 
	void Awake ()
	{
		// A copy made by a later load of the same scene gives way to the kept one.
		if (Instance)
		{
			Destroy(gameObject);
			// Destroy takes effect only after the current frame, so returning here keeps the
			// duplicate from overwriting Instance.
			return;
		}
		Instance = this;
	}
 
	void Start ()
	{
        DontDestroyOnLoad (gameObject);
        Init();
	}

	/// <summary>
	/// Resets only the per-round tallies; level, score, mode and lists are untouched, so set
	/// m_iCurrentLevel and m_eGameMode first to get the matching target.
	/// </summary>
	public void Init ()
	{
		m_iCountBurger = 0;
		m_iCountBeer = 0;
		m_iCountBake = 0;
		m_iCountCoca =0;
		m_iCountMilk =0;
		m_iCountKhoai = 0;
		m_iCountIce = 0;
		m_iTotalTrayOfLevel = 0;
		ConfigTarget();
	}

	public void AddItemsToUnlockListofPlayer ()
	{
		// Clearing first makes repeated calls rebuild the lists rather than append duplicates.
		LIST_BUGER_LAYER_UNLOCKED.Clear ();
		LIST_WATER_UNLOCKED.Clear ();


        // Only Career_Mode checks pUnlocked; the other two modes add every configured entry,
        // keeping config order.
        switch (m_eGameMode)
        {
            case GAME_MODE.Career_Mode:
                for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count; i++)
                {
                    // Example: with layers unlocked at indices 0 and 2, the list becomes those two
                    // layers in that order.
                    if (ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pUnlocked)
                    {
                        LIST_BUGER_LAYER_UNLOCKED.Add(ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pBurgerLayer);
                    }
                }
                for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count; i++)
                {
                    if (ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pUnlocked)
                    {
                        LIST_WATER_UNLOCKED.Add(ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pWater);
                    }
                }
                break;
            case GAME_MODE.Burger_Workshop:
                   for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count; i++)
                   {
                       LIST_BUGER_LAYER_UNLOCKED.Add(ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pBurgerLayer);
                   }
                   for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count; i++)
                   {
                       LIST_WATER_UNLOCKED.Add(ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pWater);
                   }
                break;
            case GAME_MODE.Time_Attack:
                   for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count; i++)
                   {
                       LIST_BUGER_LAYER_UNLOCKED.Add(ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pBurgerLayer);
                   }
                   for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count; i++)
                   {
                       LIST_WATER_UNLOCKED.Add(ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pWater);
                   }
                break;
        }
       
    }

	/// <summary>
	/// Picks the target from five level bands (0–3, 4–9, 10–14, 15–19, 20 and up); a negative level
	/// falls into the first band.
	/// </summary>
	public void ConfigTarget ()
	{
        if (m_eGameMode == GAME_MODE.Time_Attack)
        {
            // Time attack uses a fixed target whatever the level.
            m_iPlayerTargetScore = 7000;
        }
        else
        {
            if (m_iCurrentLevel < 4)
            {
                // Unity's integer Random.Range excludes its maximum, so this yields 1000 to 1499.
                m_iPlayerTargetScore = Random.Range(1000, 1500);
            }
            else if (m_iCurrentLevel >= 4 && m_iCurrentLevel < 10)
            {
                // Example: at level 4 the target lies in 1500–2999, which overlaps the next band's
                // 2500–3499.
                m_iPlayerTargetScore = Random.Range(1500, 3000);
            }
            else if (m_iCurrentLevel >= 10 && m_iCurrentLevel < 15)
            {
                m_iPlayerTargetScore = Random.Range(2500, 3500);
            }
            else if (m_iCurrentLevel >= 15 && m_iCurrentLevel < 20)
            {
                m_iPlayerTargetScore = Random.Range(3000, 3700);
            }
            else
            {
                // Covers every level from 20 upward, giving 3700 to 4199.
                m_iPlayerTargetScore = Random.Range(3700, 4200);
            }

        }
		
	}
	  
 
	 
}
