/*
 * Holds the round outcome as one of three states, reachable through the static Instance set in
 * Awake; the three public methods only overwrite it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TheGameStatus : MonoBehaviour
{
    public enum GAME_STATUS
    {
        Playing,
        Losing,
        Winning
    }
 
	public static TheGameStatus Instance;

    public GAME_STATUS m_eGameStatus =  GAME_STATUS.Playing;

	void Awake ()
	{
		Instance = this;
	}
 
	public void Game_Playing()
	{
        m_eGameStatus = GAME_STATUS.Playing;
	}

	public void Game_Losing()
	{
        m_eGameStatus = GAME_STATUS.Losing;
	}

	public void Game_Winning()
	{
        m_eGameStatus = GAME_STATUS.Winning;
	}
	
}
