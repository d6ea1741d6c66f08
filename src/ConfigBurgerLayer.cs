/*
 * Holds the unlock table for burger layers and drinks, and marks entries unlocked from the
 * player's progress. One instance is kept across scene loads. Start runs both unlock passes once
 * and reads ThePlayerManager.Instance, so that manager must already exist by then. Other screens
 * read the two lists through Instance, and CheckNewItem reports whether the current level matches
 * any entry's unlock level.
 */
using System.Collections.Generic;
using UnityEngine;


public class ConfigBurgerLayer : MonoBehaviour
{
    /// <summary>
    /// Row edited in the inspector; the code here only ever sets pUnlocked to true, based on
    /// pLevelUnlock.
    /// </summary>
    [System.Serializable]
    public struct CONFIG_BURGER_LAYER
    {
        public string pLayerName;
        public ConfigBurgerLayer.BURGER_LAYER pBurgerLayer;
        public Sprite pSpriteBurgerLayer;
        public bool pUnlocked;
        public int pLevelUnlock;
    }
    [System.Serializable]
    public struct CONFIG_WATER
    {
        public string pWaterName;
        public ConfigBurgerLayer.WATER pWater;
        public Sprite pSpriteWater;
        public bool pUnlocked;
        public int pLevelUnlock;
    }

    public static ConfigBurgerLayer Instance;

    public enum BURGER_LAYER { Lower_Bread, Top_Bread, Meat, Cheese, Onion_and_Tomatoes, Salad, Ketchup, Egg, Ham, Bacon}
    public enum WATER {Kem, BanhNgot, Sua, Coca, KhoaiTayChien, Bia}

    public List<CONFIG_BURGER_LAYER> LIST_CONFIG_BUGER_LAYER;
    public List<CONFIG_WATER> LIST_CONFIG_WATER;

    private void Awake ()
    {
        // A copy made by a later load of the same scene gives way to the kept one.
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
    }
    private void Start ()
    {
        // Keeps this object alive across scene changes, so Instance stays valid after Awake's
        // duplicate check.
        DontDestroyOnLoad(this.gameObject);
        Debug.Log("MAX: " + ThePlayerManager.Instance.m_iMaxCurrentLevel);
        UnlockBurger();
        UnlockWater();
    }
    public void UnlockBurger ()
    {
        for (int i = 0; i < LIST_CONFIG_BUGER_LAYER.Count; i++)
        {
            // An entry counts as reached when its unlock level is at most one past the highest
            // level: with m_iMaxCurrentLevel 4, entries with pLevelUnlock 5 or lower unlock.
            if (ThePlayerManager.Instance.m_iMaxCurrentLevel + 1 >= LIST_CONFIG_BUGER_LAYER[i].pLevelUnlock)
            {
                // The list holds structs, so its indexer returns a copy; the change is made on the
                // copy and written back, or it would be lost.
                CONFIG_BURGER_LAYER strLayerBurger = LIST_CONFIG_BUGER_LAYER[i];
                strLayerBurger.pUnlocked = true;
                LIST_CONFIG_BUGER_LAYER[i] = strLayerBurger;
            }
        }
    }
    public void UnlockWater()
    {
        for (int i = 0; i < LIST_CONFIG_WATER.Count; i++)
        {
            if (ThePlayerManager.Instance.m_iMaxCurrentLevel + 1 >= LIST_CONFIG_WATER[i].pLevelUnlock )
            {
                CONFIG_WATER strWater = LIST_CONFIG_WATER[i];
                strWater.pUnlocked = true;
                LIST_CONFIG_WATER[i] = strWater;
            }
        }
    }

    /// <summary>
    /// Returns true at the first entry, burgers before drinks, whose unlock level equals the
    /// current level exactly; otherwise returns false.
    /// </summary>
    public bool CheckNewItem ()
    {
        for (int i = 0; i < LIST_CONFIG_BUGER_LAYER.Count; i++)
        {
            if (ThePlayerManager.Instance.m_iCurrentLevel == LIST_CONFIG_BUGER_LAYER[i].pLevelUnlock)
            {
                return true;
            }
        }
        for (int i = 0; i < LIST_CONFIG_WATER.Count; i++)
        {
            if (ThePlayerManager.Instance.m_iCurrentLevel == LIST_CONFIG_WATER[i].pLevelUnlock)
            {
                return true;
            }
        }
        return false;
    }

}
