using UnityEngine;

/// <summary>
/// Game rules, links and the save file's path.
/// </summary>
public class TheGameConfig
{
    // The clock shows "0:" and the seconds, so a level lasts under 60 s.
    public const float TIME_OF_LEVEL = 59f;
    public const float TIME_OF_ORDER = 15f;
    public const int PRICE_OF_EACH_BURGER_LAYER = 100;
    public const int PRICE_OF_EACH_WATER = 50;
    public const int SCORE_TO_BECOME_PRO = 100000;

    public const string LINK_LIKE = "https://example.com/like";
    public const string LINK_HOME = "https://example.com";
    public const string LINK_EMAIL = "support@example.com";
    public const string NAME_PUBLISHER = "Syratra Studio";

    public static string DATA_PATH
    {
        get { return Application.persistentDataPath + "/PlayerData.dat"; }
    }
}
