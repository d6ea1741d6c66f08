// The start: the Splash scene, with the kept managers it makes from LIST_GO_TO_LOAD.
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    static void BuildSplash()
    {
        // Only this object is a root of the scene. Every LIST_GO_TO_LOAD entry comes from Prefab
        // or a helper that calls it, which takes the object out of Engine's roots, so none of them
        // wakes when Splash loads.
        MainCode_Slash slash = Add<MainCode_Slash>("Splash", null);
        slash.m_fTimeWait = 3;
        // ThePlayerManager comes first: TheDataStorage reads it in its Awake.
        slash.LIST_GO_TO_LOAD = new GameObject[]
        {
            Prefab<ThePlayerManager>().gameObject,
            Prefab<TheDataStorage>().gameObject,
            UnlockTable(),
            AudioManager(TheAudioManager.AUDIO.Music),
            AudioManager(TheAudioManager.AUDIO.Sound),
            Prefab<TheAdmobManager>().gameObject,
            PlatformManager(),
            Prefab<GoogleAnalyticsV4>().gameObject,
        };
    }

    /// <summary>
    /// Entries 0 and 1 are the breads; both and Meat come at level 1, every other item at a level
    /// of its own.
    /// </summary>
    static GameObject UnlockTable()
    {
        // Burger layers and drinks both go into the same ConfigBurgerLayer prefab, in separate
        // lists.
        ConfigBurgerLayer table = Prefab<ConfigBurgerLayer>();
        // Each row holds the display name, the enum value and the unlock level, in that order; the
        // loop below reads them by those column indexes.
        object[,] layers =
        {
            { "Lower Bread", ConfigBurgerLayer.BURGER_LAYER.Lower_Bread, 1 },
            { "Top Bread", ConfigBurgerLayer.BURGER_LAYER.Top_Bread, 1 },
            { "Meat", ConfigBurgerLayer.BURGER_LAYER.Meat, 1 },
            { "Cheese", ConfigBurgerLayer.BURGER_LAYER.Cheese, 3 },
            { "Salad", ConfigBurgerLayer.BURGER_LAYER.Salad, 5 },
            { "Onion and Tomatoes", ConfigBurgerLayer.BURGER_LAYER.Onion_and_Tomatoes, 7 },
            { "Ketchup", ConfigBurgerLayer.BURGER_LAYER.Ketchup, 9 },
            { "Egg", ConfigBurgerLayer.BURGER_LAYER.Egg, 11 },
            { "Ham", ConfigBurgerLayer.BURGER_LAYER.Ham, 13 },
            { "Bacon", ConfigBurgerLayer.BURGER_LAYER.Bacon, 15 },
        };
        for (int i = 0; i < layers.GetLength(0); i++)
        {
            ConfigBurgerLayer.CONFIG_BURGER_LAYER layer = new ConfigBurgerLayer.CONFIG_BURGER_LAYER();
            layer.pLayerName = (string)layers[i, 0];
            layer.pBurgerLayer = (ConfigBurgerLayer.BURGER_LAYER)layers[i, 1];
            // The sprite takes the enum's name, such as Onion_and_Tomatoes, not the display name
            // with spaces.
            layer.pSpriteBurgerLayer = new Sprite(layer.pBurgerLayer.ToString());
            // Unboxing to int needs the cell to hold a boxed int; a literal of any other numeric
            // type would throw InvalidCastException here.
            layer.pLevelUnlock = (int)layers[i, 2];
            table.LIST_CONFIG_BUGER_LAYER.Add(layer);
        }
        // Drinks unlock at the even levels 2 to 12, between the odd levels 3 to 15 of the burger
        // items.
        object[,] waters =
        {
            { "Coca", ConfigBurgerLayer.WATER.Coca, 2 },
            { "French Fries", ConfigBurgerLayer.WATER.KhoaiTayChien, 4 },
            { "Milk", ConfigBurgerLayer.WATER.Sua, 6 },
            { "Cake", ConfigBurgerLayer.WATER.BanhNgot, 8 },
            { "Ice Cream", ConfigBurgerLayer.WATER.Kem, 10 },
            { "Beer", ConfigBurgerLayer.WATER.Bia, 12 },
        };
        for (int i = 0; i < waters.GetLength(0); i++)
        {
            ConfigBurgerLayer.CONFIG_WATER water = new ConfigBurgerLayer.CONFIG_WATER();
            water.pWaterName = (string)waters[i, 0];
            water.pWater = (ConfigBurgerLayer.WATER)waters[i, 1];
            water.pSpriteWater = new Sprite(water.pWater.ToString());
            water.pLevelUnlock = (int)waters[i, 2];
            table.LIST_CONFIG_WATER.Add(water);
        }
        return table.gameObject;
    }

    /// <summary>Each clip is named after its field; the music source plays on awake.</summary>
    static GameObject AudioManager(TheAudioManager.AUDIO kind)
    {
        TheAudioManager manager = Prefab<TheAudioManager>();
        manager.m_eAudio = kind;
        // The kind is added to the name, giving "TheAudioManager Music" and "TheAudioManager
        // Sound", so the two prefabs differ by name.
        manager.gameObject.name = "TheAudioManager " + kind;
        // GetFields() returns the public fields, static ones included. Substring(4) drops the
        // first four characters of the name, so a four-character name gives an empty clip name and
        // a shorter one throws ArgumentOutOfRangeException.
        foreach (FieldInfo f in typeof(TheAudioManager).GetFields())
        {
            if (f.FieldType == typeof(AudioClip))
                f.SetValue(manager, new AudioClip(f.Name.Substring(4)));
        }
        // Both kinds get an AudioSource, but only the Music manager's source has a clip.
        AudioSource source = manager.gameObject.AddComponent<AudioSource>();
        if (kind == TheAudioManager.AUDIO.Music)
            source.clip = new AudioClip("Music");
        return manager.gameObject;
    }

    static GameObject PlatformManager()
    {
        ThePlatformManager platform = Prefab<ThePlatformManager>();
        // Both logo sprites are set whichever logo m_eLogo picks.
        platform.m_eLogo = ThePlatformManager.LOGO.Syratra_Studio;
        platform.m_spSyraTraLogo = new Sprite("Syratra_Studio_logo");
        platform.m_spSoldatiaLogo = new Sprite("Soldatia_Studio_logo");
        return platform.gameObject;
    }
}
