using UnityEngine;

/// <summary>
/// The publisher whose logo the game shows, kept across scenes.
/// </summary>
public class ThePlatformManager : MonoBehaviour
{
    public enum LOGO { Syratra_Studio, Soldatia_Studio }

    public static ThePlatformManager Instance;

    public LOGO m_eLogo = LOGO.Syratra_Studio;
    public Sprite m_spSyraTraLogo;
    public Sprite m_spSoldatiaLogo;

    void Awake()
    {
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
