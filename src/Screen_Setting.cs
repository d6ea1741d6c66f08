/*
 * Settings popup for music and sound. Each time it opens, it reads the mute state of the two
 * TheAudioManager instances and sets both toggle buttons to match. A press flips that manager's
 * mute and stores the new choice through TheDataStorage, where true is stored as off. Close and
 * About are also wired here.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen_Setting : MonoBehaviour
{
    public Button m_buMusic;
    public Button m_buSound;
    public Button m_buClose;
    public Button m_buAbout;
    public Text m_txtMusic;
    public Text m_txtSound;
    
    // Use this for initialization
    void Start()
    {
        m_buClose.onClick.AddListener(delegate()
        {
            TheStaticFunction.ClosePopup(this.gameObject);
        });
        m_buAbout.onClick.AddListener(delegate()
        {
            ThePopupManager.Instance.Show_ScreenAbout();
        });
        m_buMusic.onClick.AddListener(delegate () {
            Button_Music();
        });
        m_buSound.onClick.AddListener(delegate () {
            Button_Sound();
        });
    }
    /// <summary>
    /// Gray with an "off" label marks a muted source, white with an "on" label an audible one. The
    /// live AudioSource state is the source of truth here, not the stored preference.
    /// </summary>
    void Init()
    {
        if (TheAudioManager.Mu_Instance.isMute() == true)
        {
            m_buMusic.image.color = Color.gray;
            m_txtMusic.text = "Music off";
        }
        else
        {
            m_buMusic.image.color = Color.white;
            m_txtMusic.text = "Music on";
        }

        if (TheAudioManager.So_Instance.isMute() == true)
        {
            m_buSound.image.color = Color.gray;
            m_txtSound.text = "Sound off";
        }
        else
        {
            m_buSound.image.color = Color.white;
            m_txtSound.text = "Sound on";
        }
    }
    void OnEnable()
    {
        Init();
    }
    void Button_Music()
    {
        // The button shows the state after the press: a muted source becomes audible and is saved
        // as on (SaveMusic(false)), and the reverse.
        if (TheAudioManager.Mu_Instance.isMute() == true)// trc là tắt
        {
            m_buMusic.image.color = Color.white;
            m_txtMusic.text = "Music on";
            TheAudioManager.Mu_Instance.MuteOff();
            TheDataStorage.Instance.SaveMusic(false);
        }
        else
        {
            m_buMusic.image.color = Color.gray;
            m_txtMusic.text = "Music off";
            TheAudioManager.Mu_Instance.MuteOn();
            TheDataStorage.Instance.SaveMusic(true);
        }
    }
    void Button_Sound()
    {
        // Same as music, but for the sound manager. SaveSound(false) stores "on".
        if (TheAudioManager.So_Instance.isMute() == true)//trc là tắt
        {
            m_buSound.image.color = Color.white;
            m_txtSound.text = "Sound on";
            TheAudioManager.So_Instance.MuteOff();
            TheDataStorage.Instance.SaveSound(false);
        }
        else
        {
            m_buSound.image.color = Color.gray;
            m_txtSound.text = "Sound off";
            TheAudioManager.So_Instance.MuteOn();
            TheDataStorage.Instance.SaveSound(true);
        }
    }
}
