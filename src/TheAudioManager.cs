/*
 * Audio player used in two roles, music or sound effects, chosen by m_eAudio. Each role is reached
 * through its own static slot and kept across scene loads. Both roles share the methods here:
 * mute, play and stop act on the one AudioSource, and each named Sound_ method plays its clip once
 * at full volume.
 */
using UnityEngine;

public class TheAudioManager : MonoBehaviour {
    public enum AUDIO
    {
        Music,
        Sound
    }
    public static TheAudioManager Mu_Instance;
    public static TheAudioManager So_Instance;
    /// <summary>
    /// Set per object in the inspector. It decides whether Awake and Start treat this object as the
    /// music player or as the sound player.
    /// </summary>
    public AUDIO m_eAudio = AUDIO.Music;
    private AudioSource m_pAudioSound;
    public AudioClip m_auButtonClick;
    public AudioClip m_auButtonBack;
    public AudioClip m_auWinner;
    public AudioClip m_auLoser;
    public AudioClip m_auThongKe;
    public AudioClip m_auClosePopUp;
    public AudioClip m_auShowPopup;
    public AudioClip m_auRightBurgerLayer;
    public AudioClip m_auWrongBurgerLayer;
    public AudioClip m_auRightWater;
    public AudioClip m_auWrongWater;
    public AudioClip m_auCoin;
    public AudioClip m_auClock10s;
    public AudioClip m_auNewOrder;
    public AudioClip m_auBell;
    void Awake()
    {
        // A copy made by a later load of the same scene gives way to the kept one of its kind.
        if (m_eAudio == AUDIO.Music ? Mu_Instance : So_Instance)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
    }
	// Use this for initialization
	void Start () {
        // The static slot is filled in Start, so callers see null until this Start has run.
        m_pAudioSound = GetComponent<AudioSource>();
        switch(m_eAudio)
        {
            case AUDIO.Music:
                Mu_Instance = this;
                // The stored preference is applied at startup, so TheDataStorage.Instance must
                // already exist when this Start runs.
                m_pAudioSound.mute = TheDataStorage.Instance.isMusicMute();
                break;
            case AUDIO.Sound:
                So_Instance = this;
                m_pAudioSound.mute = TheDataStorage.Instance.isSoundMute();
                break;
        }
    }
    public void PlayMusic()
    {
        // The check keeps repeated calls from restarting a track that is already playing.
        if (m_pAudioSound.isPlaying == false)
        {
            m_pAudioSound.Play();
        }
    }

    public void StopMusic()
    {
        // Stop rewinds playback, so the next PlayMusic starts the track from its beginning.
        m_pAudioSound.Stop();
    }
    
    public bool isMute()
    {
        return m_pAudioSound.mute;
    }

    public void MuteOn()
    {
        m_pAudioSound.mute = true;
    }

    public void MuteOff()
    {
        m_pAudioSound.mute = false;
    }

    /// <summary>
    /// One-shots go through the same AudioSource as Play, so muting this object also silences its
    /// effects.
    /// </summary>
    void PlayOneShot(AudioClip pClip, float pVolume = 1)
    {
        m_pAudioSound.PlayOneShot(pClip, pVolume);
    }

    public void Sound_ButtonClick()
    {
        PlayOneShot(m_auButtonClick, 1);
    }
    public void Sound_ButtonBack()
    {
        PlayOneShot(m_auButtonBack, 1);
    }
    public void Sound_Winner()
    {
        PlayOneShot(m_auWinner, 1);
    }
    public void Sound_Loser()
    {
        PlayOneShot(m_auLoser, 1);
    }
    public void Sound_ThongKe()
    {
        PlayOneShot(m_auThongKe, 1);
    }
    public void Sound_ShowPopUp()
    {
        PlayOneShot(m_auShowPopup, 1);
    }
    public void Sound_ClosePopUp()
    {
        PlayOneShot(m_auClosePopUp, 1);
    }
    public void Sound_RightBurger()
    {
        PlayOneShot(m_auRightBurgerLayer, 1);
    }
    public void Sound_WrongBurger()
    {
        PlayOneShot(m_auWrongBurgerLayer, 1);
    }
    public void Sound_RightWater()
    {
        PlayOneShot(m_auRightWater, 1);
    }
    public void Sound_WrongWater()
    {
        PlayOneShot(m_auWrongWater, 1);
    }
    public void Sound_CoinForRightOrder()
    {
        PlayOneShot(m_auCoin, 1);
    }
    public void Sound_Clock10s()
    {
        PlayOneShot(m_auClock10s, 1);
    }
    public void Sound_NewOrder()
    {
        PlayOneShot(m_auNewOrder, 1);
    }
    public void Sound_Bell()
    {
        PlayOneShot(m_auBell, 1);
    }
}
