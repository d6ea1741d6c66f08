/*
 * Runs one level of a burger-assembly game: it builds random orders, checks the player's
 * ingredient presses against them, scores finished orders and counts down a level timer and a
 * per-order timer. Start wires each call button to ButtonCallBurgerLayer or ButtonCallWater and
 * locks buttons for items not yet unlocked in career mode. Init then starts the first order
 * through the IE_NextOder coroutine. Burger layers must be pressed in the exact order held in
 * LIST_ORDER_BURGER, tracked by m_iPosOfBurgerIndex, while side items in LIST_ORDER_WATER can be
 * pressed in any order and are removed as they match. When CheckNextOrder sees both parts done,
 * CheckAllowNextOrder banks the score and tallies into ThePlayerManager and starts the next order;
 * a wrong press instead rebuilds the order at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainCode_Gameplay : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so other scripts can reach the gameplay object; it holds whichever instance
	/// awoke most recently.
	/// </summary>
	public static MainCode_Gameplay Instance;

	[Header("Header")]
	public Button m_buPause;
	public Text m_txtPlayerScore;
	public Text m_txtPlayerTargetScore;
	public Text m_txtTimeCounter;
	public Text m_txtLevel;
	public Text m_txtDay;
	/// <summary>
	/// Tray slots the player fills; slot k receives the k-th correctly pressed burger layer, so it
	/// needs as many slots as m_arrOderBurger.
	/// </summary>
	public SpriteRenderer[] m_arrBurger;
	/// <summary>
	/// Tray slots for side items, filled left to right in the order the player presses them,
	/// whatever their order on the ticket.
	/// </summary>
	public SpriteRenderer[] m_arrPosWater;
	[Header("More")]
	public SpriteRenderer[] m_arrOderBurger;
	/// <summary>
	/// Ticket slots for side items; NextOrderWater can fill up to 9 of them, and m_arrPosWater
	/// needs the same number of slots.
	/// </summary>
	public SpriteRenderer[] m_arrOrderWater;
	public GameObject m_objDish;
	public GameObject m_objArrow;
	public GameObject m_objArrowTraining;
	public GameObject m_objPaperOrder;
	public GameObject m_objTray;

	[Header("Burger Call")]
	public Button[] m_arrButtonCallBurger;
	public ConfigBurgerLayer.BURGER_LAYER m_eNextBurgerLayerOder;
	/// <summary>
	/// Layers the current order asks for, from bottom to top; it begins with Lower_Bread and ends
	/// with Top_Bread.
	/// </summary>
	public List<ConfigBurgerLayer.BURGER_LAYER> LIST_ORDER_BURGER = new List<ConfigBurgerLayer.BURGER_LAYER>();

	[Header("Water Call")]
	public Button[] m_arrButtonCallWater;
	/// <summary>
	/// Side items still owed for the current order; ButtonCallWater removes one entry per correct
	/// press, so an empty list means this part is done.
	/// </summary>
	public List<ConfigBurgerLayer.WATER> LIST_ORDER_WATER = new List<ConfigBurgerLayer.WATER>();

	[Header("Count")]
	private int m_iScoreOfOrder = 0;
	/// <summary>
	/// Seconds left in the level; Update displays it and opens the closed screen when it reaches
	/// zero.
	/// </summary>
	private float m_fTimeCount = 0;
	/// <summary>
	/// Seconds left for the current order; when it runs out, Update starts a new order without
	/// scoring the old one.
	/// </summary>
	private float m_fTimeOrder = 0;
	/// <summary>
	/// Stays false until the first IE_NextOder has waited its delay, so neither timer runs during
	/// the opening 0.4 seconds; it is cleared again when the level time runs out.
	/// </summary>
	private bool m_bStartGame = false;
	public Image m_imaBarTimeCount;
	public GameObject m_objTextNote;
	/// <summary>
	/// Makes the ten-second warning sound and the red text happen once per level rather than on
	/// every frame.
	/// </summary>
	private bool m_bPlayAudioClock = false;
	/// <summary>
	/// Static, so it keeps its value across scene reloads; ShowDay advances it once per level
	/// start.
	/// </summary>
	public static int m_iDay = 1;

	[Header("Pos Of Item")]
	private int m_iPosOfBurgerIndex = 0;
	/// <summary>
	/// Next free tray slot in m_arrPosWater for a side item.
	/// </summary>
	private int m_iPosOfWaterIndex = 0;

	public enum NOTE_FEELLING {Great, Wrong}
	/// <summary>
	/// Per-order item tallies set in IE_NextOder, then added to ThePlayerManager's totals and
	/// zeroed by CheckAllowNextOrder.
	/// </summary>
	public int m_iCountBurger = 0;
	public int m_iCountBeer = 0;
	public int m_iCountBake = 0;
	public int m_iCountCoca = 0;
	public int m_iCountMilk = 0;
	public int m_iCountKhoai = 0;
	public int m_iCountIce = 0;

	private void Awake()
	{
		Instance = this;	
	}

	void Start()
	{
		// Reports the game mode and level to analytics as a screen view.
		string content = "Mode: " + ThePlayerManager.Instance.m_eGameMode.ToString() + " | Level: " + ThePlayerManager.Instance.m_iCurrentLevel;
		GoogleAnalyticsV4.instance.SentScreen("SCREEN: LEVEL SELECTION | " + content);

		m_buPause.onClick.AddListener (() => {
			 ThePopupManager.Instance.Show_ScreenPause();
		});

		#region Button Call Burger
		m_arrButtonCallBurger [0].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Lower_Bread);
		});

		m_arrButtonCallBurger [1].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Ketchup);
		});

		m_arrButtonCallBurger [2].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Meat);
		});

		m_arrButtonCallBurger [3].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Cheese);
		});

		m_arrButtonCallBurger [4].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Egg);
		});

		m_arrButtonCallBurger [5].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Onion_and_Tomatoes);
		});

		m_arrButtonCallBurger [6].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Salad);
		});

		m_arrButtonCallBurger [7].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Top_Bread);
		});

		m_arrButtonCallBurger [8].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Bacon);
		});

		m_arrButtonCallBurger [9].onClick.AddListener (() => {
			ButtonCallBurgerLayer(ConfigBurgerLayer.BURGER_LAYER.Ham);
		});
		#endregion

		#region Button Call Water
		m_arrButtonCallWater [0].onClick.AddListener (() => {
			ButtonCallWater(ConfigBurgerLayer.WATER.Sua);
		});

		m_arrButtonCallWater [1].onClick.AddListener (() => {
			ButtonCallWater(ConfigBurgerLayer.WATER.KhoaiTayChien);
		});

		m_arrButtonCallWater [2].onClick.AddListener (() => {
			ButtonCallWater(ConfigBurgerLayer.WATER.Coca);
		});

		m_arrButtonCallWater [3].onClick.AddListener (() => {
			ButtonCallWater(ConfigBurgerLayer.WATER.BanhNgot);
		});

		m_arrButtonCallWater [4].onClick.AddListener (() => {
			ButtonCallWater(ConfigBurgerLayer.WATER.Kem);
		});

		m_arrButtonCallWater [5].onClick.AddListener (() => {
			ButtonCallWater(ConfigBurgerLayer.WATER.Bia);
		});
		#endregion

		// The player's unlock lists are filled and the player manager is initialised before Init,
		// because orders draw from LIST_BUGER_LAYER_UNLOCKED and LIST_WATER_UNLOCKED.
		ThePlayerManager.Instance.AddItemsToUnlockListofPlayer ();

		ThePlayerManager.Instance.Init();
		Init ();

		//Check Is Show Arrow Training
		if (ThePlayerManager.Instance.m_iCurrentLevel != 1) {
			m_objArrowTraining.SetActive (false);
		}
        ThePopupManager.Instance.Show_ScreenMessTarget();

        switch (ThePlayerManager.Instance.m_eGameMode) {
		case ThePlayerManager.GAME_MODE.Career_Mode:
			ModeGame_Carrer ();
			// The new-item popup appears only in career mode, when some level has been reached,
			// CheckNewItem reports a new item, and the current level is exactly one past the
			// highest reached, e.g. max 4 and current 5.
			if (ThePlayerManager.Instance.m_iMaxCurrentLevel > 0) 
			{
				if (ConfigBurgerLayer.Instance.CheckNewItem()) {
					if (ThePlayerManager.Instance.m_iCurrentLevel == ThePlayerManager.Instance.m_iMaxCurrentLevel + 1) {
						Debug.Log ("NEW ITEM");
						ThePopupManager.Instance.Show_ScreenNewItem();
					}
				}
			}
			break;
		case ThePlayerManager.GAME_MODE.Burger_Workshop:
				
			break;
		case ThePlayerManager.GAME_MODE.Time_Attack:
			m_objArrow.SetActive (false);
			break;
		}
	}

	/// <summary>
	/// For every config entry that is not unlocked, this hides the matching call button's first
	/// child and disables its Button component, so its click listener no longer fires; unlocked
	/// items are left untouched.
	/// </summary>
	private void ModeGame_Carrer ()
	{
		for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count; i++) 
		{
			if (!ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pUnlocked) 
			{
				switch (ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pBurgerLayer) 
				{
				case ConfigBurgerLayer.BURGER_LAYER.Lower_Bread:
					m_arrButtonCallBurger [0].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [0].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Ketchup:
					m_arrButtonCallBurger [1].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [1].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Meat:
					m_arrButtonCallBurger [2].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [2].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Cheese:
					m_arrButtonCallBurger [3].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [3].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Egg:
					m_arrButtonCallBurger [4].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [4].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Onion_and_Tomatoes:
					m_arrButtonCallBurger [5].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [5].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Salad:
					m_arrButtonCallBurger [6].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [6].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Top_Bread:
					m_arrButtonCallBurger [7].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [7].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Bacon:
					m_arrButtonCallBurger [8].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [8].enabled = false;
					break;
				case ConfigBurgerLayer.BURGER_LAYER.Ham:
					m_arrButtonCallBurger [9].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallBurger [9].enabled = false;
					break;
				default:
					break;
				}
			}
		}

		for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count; i++) 
		{
			if (!ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pUnlocked) 
			{
				switch (ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pWater) 
				{
				case ConfigBurgerLayer.WATER.BanhNgot:
					m_arrButtonCallWater [3].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallWater [3].enabled = false;
					break;
				case ConfigBurgerLayer.WATER.Bia:
					m_arrButtonCallWater [5].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallWater [5].enabled = false;
					break;
				case ConfigBurgerLayer.WATER.Coca:
					m_arrButtonCallWater [2].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallWater [2].enabled = false;
					break;
				case ConfigBurgerLayer.WATER.Kem:
					m_arrButtonCallWater [4].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallWater [4].enabled = false;
					break;
				case ConfigBurgerLayer.WATER.KhoaiTayChien:
					m_arrButtonCallWater [1].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallWater [1].enabled = false;
					break;
				case ConfigBurgerLayer.WATER.Sua:
					m_arrButtonCallWater [0].transform.GetChild (0).gameObject.SetActive (false);
					m_arrButtonCallWater [0].enabled = false;
					break;
				default:
					break;
				}
			}
		}

	}

	/// <summary>
	/// Marks the game as playing, loads both timers from TheGameConfig, empties the ticket and
	/// refreshes the header texts. On the first call m_iScoreOfOrder is still zero, so
	/// ShowTextScore only displays the current score. The first order appears after IE_NextOder's
	/// delay.
	/// </summary>
	private void Init ()
	{
		m_objPaperOrder.SetActive (false);
		TheGameStatus.Instance.Game_Playing ();

		m_fTimeCount = TheGameConfig.TIME_OF_LEVEL;
		m_fTimeOrder = TheGameConfig.TIME_OF_ORDER;
		ClearOderBurger ();
		ClearOderWater ();

		ShowTextScore ();
		ShowTextTargetScore ();
		ShowTextLevel ();

		StartCoroutine (IE_NextOder ());
		ShowDay ();
	}

	void Update ()
	{
		// Burger_Workshop mode has no timers, so Update returns at once.
		if (ThePlayerManager.Instance.m_eGameMode == ThePlayerManager.GAME_MODE.Burger_Workshop) 
		{
			return;
		}

		if (m_bStartGame) {

			//TimeCounter
			if (m_fTimeCount > 0) {
				m_fTimeCount -= Time.deltaTime;
				// Time is shown as 0:SS: with 9.7 seconds left the value truncates to 9 and the
				// padded branch gives 0:09, while 23.4 gives 0:23.
				if (m_fTimeCount >= 10) {
					m_txtTimeCounter.text = "0:" + (int)m_fTimeCount;
				} else {
					m_txtTimeCounter.text = "0:0" + (int)m_fTimeCount;
					if (!m_bPlayAudioClock) {
						TheAudioManager.So_Instance.Sound_Clock10s ();
						m_txtTimeCounter.color = Color.red;
						m_bPlayAudioClock = true;
					}
				}
			} else {
				// Clamping to zero and clearing m_bStartGame stop both timers, so the closed
				// screen opens only once.
				m_fTimeCount = 0;
				m_bStartGame = false;

				ThePopupManager.Instance.Show_ScreenClosed ();
			}
			//END

			//TimeOrder
			if (m_fTimeOrder > 0) {
				m_fTimeOrder -= Time.deltaTime;
				// The bar empties as time passes; e.g. with TIME_OF_ORDER 20 and 5 seconds left it
				// is filled to 0.25.
				m_imaBarTimeCount.fillAmount = m_fTimeOrder / TheGameConfig.TIME_OF_ORDER;
			} else {
				// The timer is reset here as well as inside IE_NextOder. Without this reset, the
				// branch would start another coroutine on every frame of the 0.4-second wait.
				m_fTimeOrder = TheGameConfig.TIME_OF_ORDER;
				StartCoroutine (IE_NextOder ());
			}
			//END
		}
	}

	/// <summary>
	/// Resets the order timer and waits 0.4 seconds. Then it builds the side items and the burger,
	/// prices the order and tallies its items.
	/// </summary>
	IEnumerator IE_NextOder ()
	{
		m_fTimeOrder = TheGameConfig.TIME_OF_ORDER;

		yield return new WaitForSeconds (0.4f);

		// Turning the ticket off and on again re-runs its OnEnable, so any enable-driven animation
		// on it replays for the new order.
		m_objPaperOrder.SetActive (false);
		m_objPaperOrder.SetActive (true);

		m_bStartGame = true;
		m_iScoreOfOrder = 0;
		NextOrderWater ();
		NextOrderBurger ();

		// The order value is fixed here from the counts: with 5 burger layers and 2 side items it
		// is 5*PRICE_OF_EACH_BURGER_LAYER + 2*PRICE_OF_EACH_WATER. It is only added to the player's
		// score when the order is finished.
		m_iScoreOfOrder += LIST_ORDER_BURGER.Count * TheGameConfig.PRICE_OF_EACH_BURGER_LAYER;
		m_iScoreOfOrder += LIST_ORDER_WATER.Count * TheGameConfig.PRICE_OF_EACH_WATER;


		// A burger counts once per order, not once per layer.
		if (LIST_ORDER_BURGER.Count > 1) {
			m_iCountBurger += 1;
		}

		// Each side item adds one to its own tally, so an order with two Coca adds 2 to
		// m_iCountCoca.
		for (int i = 0; i < LIST_ORDER_WATER.Count; i++) {
			switch (LIST_ORDER_WATER [i]) {
			case ConfigBurgerLayer.WATER.BanhNgot:
				m_iCountBake += 1;
				break;
			case ConfigBurgerLayer.WATER.Bia:
				m_iCountBeer += 1;
				break;
			case ConfigBurgerLayer.WATER.Coca:
				m_iCountCoca += 1;
				break;
			case ConfigBurgerLayer.WATER.Kem:
				m_iCountIce += 1;
				break;
			case ConfigBurgerLayer.WATER.KhoaiTayChien:
				m_iCountKhoai += 1;
				break;
			case ConfigBurgerLayer.WATER.Sua:
				m_iCountMilk += 1;
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Empties both sets of tray slots and replays the tray and ticket objects. It also puts the
	/// training arrow back on the Lower_Bread button, the first layer of each order; the arrow is
	/// switched on only at level 1.
	/// </summary>
	private void ClearTray ()
	{
		TheAudioManager.So_Instance.Sound_NewOrder ();
		//Check Is Show Arrow Training
		if (ThePlayerManager.Instance.m_iCurrentLevel == 1) {
			m_objArrowTraining.SetActive (true);
		} 
		m_objArrowTraining.transform.position = m_arrButtonCallBurger [0].transform.position;

		m_objTray.SetActive (false);
		m_objTray.SetActive (true);

		m_objPaperOrder.SetActive (false);
		m_objPaperOrder.SetActive (true);

		for (int i = 0; i < m_arrBurger.Length; i++) {
			m_arrBurger [i].sprite = null;
		}

		for (int i = 0; i < m_arrPosWater.Length; i++) {
			m_arrPosWater [i].sprite = null;
		}
	}

	private void ClearOderBurger ()
	{
		for (int i = 0; i < m_arrOderBurger.Length; i++) 
			m_arrOderBurger [i].sprite = null;
	}

	private void ClearOderWater ()
	{
		for (int i = 0; i < m_arrOrderWater.Length; i++) 
			m_arrOrderWater [i].sprite = null;
	}

	/// <summary>
	/// Lower_Bread goes at the bottom, Top_Bread on top, and random unlocked layers in between.
	/// maxBurgers is m_iTotalTrayOfLevel + 4, capped at 16, and Random.Range excludes its upper
	/// bound: with 0 trays the burger always has 3 layers, and with 5 trays it has 3 to 8.
	/// </summary>
	public void NextOrderBurger ()
	{
		m_objDish.SetActive (false);
		ClearOderBurger ();
		LIST_ORDER_BURGER.Clear ();
		m_iPosOfBurgerIndex = 0;
		m_objArrow.transform.position = m_arrOderBurger [m_iPosOfBurgerIndex].transform.position;
		ClearTray ();

		int maxBurgers = ThePlayerManager.Instance.m_iTotalTrayOfLevel + 4;
		if (maxBurgers > 16)
			maxBurgers = 16;
		int count = Random.Range (3, maxBurgers);
		for (int i = 0; i < count; i++) {
			// Drawn for every layer but used only for the fillings; starting at 2 skips the first
			// two entries of the unlocked list.
			int r = Random.Range(2, ThePlayerManager.Instance.LIST_BUGER_LAYER_UNLOCKED.Count);
			if (i == 0) {
				m_arrOderBurger [i].sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[0].pSpriteBurgerLayer;
				LIST_ORDER_BURGER.Add (ConfigBurgerLayer.BURGER_LAYER.Lower_Bread);
			} else if (i == count - 1) {
				m_arrOderBurger [i].sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[1].pSpriteBurgerLayer;
				LIST_ORDER_BURGER.Add (ConfigBurgerLayer.BURGER_LAYER.Top_Bread);
			} else {
				// Looks up the chosen layer's sprite in the config list; the layer joins the order
				// only when a config entry matches.
				for (int j = 0; j < ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count; j++) {
					if (ThePlayerManager.Instance.LIST_BUGER_LAYER_UNLOCKED [r] == ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER [j].pBurgerLayer) {
						m_arrOderBurger [i].sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER [j].pSpriteBurgerLayer;
						LIST_ORDER_BURGER.Add (ThePlayerManager.Instance.LIST_BUGER_LAYER_UNLOCKED [r]);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Repeats are allowed. With fewer than 4 unlocked items the order asks for 0 to 4 side items,
	/// otherwise 0 to 9. A roll of 0 leaves LIST_ORDER_WATER empty, so only the burger is needed.
	/// </summary>
	public void NextOrderWater ()
	{
		ClearOderWater ();
		LIST_ORDER_WATER.Clear ();
		m_iPosOfWaterIndex = 0;
		ClearTray ();

		// With nothing unlocked, the order has no side items.
		if (ThePlayerManager.Instance.LIST_WATER_UNLOCKED.Count == 0)
			return;

		int r;
		if (ThePlayerManager.Instance.LIST_WATER_UNLOCKED.Count<4) {
			r = Random.Range (0, 5);
		} else {
			r = Random.Range (0, 10);
		}

		for (int i = 0; i < r; i++) {
			int r1 = Random.Range (0, ThePlayerManager.Instance.LIST_WATER_UNLOCKED.Count);

			for (int j = 0; j < ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count; j++) {
				if (ThePlayerManager.Instance.LIST_WATER_UNLOCKED [r1] == ConfigBurgerLayer.Instance.LIST_CONFIG_WATER [j].pWater) {
					m_arrOrderWater [i].sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_WATER [j].pSpriteWater;
					LIST_ORDER_WATER.Add (ThePlayerManager.Instance.LIST_WATER_UNLOCKED [r1]);
					break;
				}
			}
		}
	}

	/// <summary>
	/// A correct press fills the next tray slot, advances the arrows and may finish the order. A
	/// wrong press shows MISS and replaces the whole order at once, without resetting the order
	/// timer.
	/// </summary>
	public void ButtonCallBurgerLayer (ConfigBurgerLayer.BURGER_LAYER pBugerLayer)
	{
		// Once every layer is placed, further presses are ignored until a new order is built.
		if (m_iPosOfBurgerIndex > LIST_ORDER_BURGER.Count - 1) {
			return;
		}

		// The dish appears on any Lower_Bread press because this check runs before matching; on a
		// wrong press NextOrderBurger hides it again right away.
		if (pBugerLayer == ConfigBurgerLayer.BURGER_LAYER.Lower_Bread) {
			m_objDish.SetActive (true);
		}

		if (pBugerLayer == LIST_ORDER_BURGER[m_iPosOfBurgerIndex]) {
			for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count; i++) {
				if (ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pBurgerLayer == pBugerLayer) {
					m_arrBurger [m_iPosOfBurgerIndex].sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pSpriteBurgerLayer;

					m_arrBurger [m_iPosOfBurgerIndex].gameObject.SetActive (false);
					m_arrBurger [m_iPosOfBurgerIndex].gameObject.SetActive (true);

					m_iPosOfBurgerIndex += 1;

					// The arrows move only while a layer is still owed; after the last layer they
					// stay where they are.
					if (m_iPosOfBurgerIndex < LIST_ORDER_BURGER.Count) {
						m_objArrow.transform.position = m_arrOderBurger [m_iPosOfBurgerIndex].transform.position;

						//Check Is Show Arrow Training
						if (m_objArrowTraining) {
							switch (LIST_ORDER_BURGER [m_iPosOfBurgerIndex]) {
							case ConfigBurgerLayer.BURGER_LAYER.Lower_Bread:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [0].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Ketchup:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [1].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Meat:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [2].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Cheese:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [3].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Egg:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [4].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Onion_and_Tomatoes:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [5].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Salad:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [6].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Top_Bread:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [7].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Bacon:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [8].transform.position;
								break;
							case ConfigBurgerLayer.BURGER_LAYER.Ham:
								m_objArrowTraining.transform.position = m_arrButtonCallBurger [9].transform.position;
								break;
							default:
								break;
							}
						}
					}

					// The order completes only when the burger is finished and no side items are
					// left, so a finished burger waits for the sides and vice versa.
					if (CheckNextOrder ()) {
						CheckAllowNextOrder ();
					}

					TheAudioManager.So_Instance.Sound_RightBurger ();
					break;
				}
			}
		} else {
			// A wrong layer discards all progress: the index returns to the bottom and a fresh
			// order of both parts is built immediately.
			m_iPosOfBurgerIndex = 0;
			m_objArrow.transform.position = m_arrOderBurger [m_iPosOfBurgerIndex].transform.position;

			ClearTray ();
			ShowTextNote (NOTE_FEELLING.Wrong);
			NextOrderWater ();
			NextOrderBurger ();
			TheAudioManager.So_Instance.Sound_WrongBurger ();
		}
	}

	/// <summary>
	/// The first matching entry is removed from LIST_ORDER_WATER and its sprite goes into the next
	/// free tray slot. A press that matches nothing, including any press after all side items are
	/// served, falls through to the same reset as a wrong burger layer.
	/// </summary>
	public void ButtonCallWater (ConfigBurgerLayer.WATER pWater)
	{
		for (int i = 0; i < LIST_ORDER_WATER.Count; i++) {
			if (pWater == LIST_ORDER_WATER [i]) {
				LIST_ORDER_WATER.Remove (LIST_ORDER_WATER [i]);

				for (int j = 0; j <= ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count; j++) {
					if (pWater == ConfigBurgerLayer.Instance.LIST_CONFIG_WATER [j].pWater) {
						m_arrPosWater [m_iPosOfWaterIndex].sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_WATER [j].pSpriteWater;

						m_arrPosWater [m_iPosOfWaterIndex].gameObject.SetActive (false);
						m_arrPosWater [m_iPosOfWaterIndex].gameObject.SetActive (true);

						m_iPosOfWaterIndex += 1;

						if (CheckNextOrder ()) {
							CheckAllowNextOrder ();
						}

						TheAudioManager.So_Instance.Sound_RightWater ();
						return;
					}
				}

			}
		}

		m_iPosOfBurgerIndex = 0;
		m_objArrow.transform.position = m_arrOderBurger [m_iPosOfBurgerIndex].transform.position;

		ClearTray ();
		ShowTextNote (NOTE_FEELLING.Wrong);
		NextOrderWater ();
		NextOrderBurger ();
		TheAudioManager.So_Instance.Sound_WrongWater ();
	}

	/// <summary>
	/// Adds the current order's value to the player's score and shows it with a dollar sign; it is
	/// called for each completed order and once from Init.
	/// </summary>
	public void ShowTextScore ()
	{
		ThePlayerManager.Instance.m_iPlayerScore += m_iScoreOfOrder;
		m_txtPlayerScore.text = ThePlayerManager.Instance.m_iPlayerScore + "$";

		m_txtPlayerScore.gameObject.SetActive (false);
		m_txtPlayerScore.gameObject.SetActive (true);
	}

	public void ShowTextTargetScore ()
	{
		m_txtPlayerTargetScore.text = ThePlayerManager.Instance.m_iPlayerTargetScore + "$";
	}

	public void ShowTextLevel ()
	{
		m_txtLevel.text = "LEVEL: " + ThePlayerManager.Instance.m_iCurrentLevel;
	}

	/// <summary>
	/// True when every burger layer has been placed and no side items remain.
	/// </summary>
	private bool CheckNextOrder ()
	{
		if ((m_iPosOfBurgerIndex >= LIST_ORDER_BURGER.Count) && LIST_ORDER_WATER.Count == 0)
           {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Adds the score and the item tallies, counts one more finished tray (which raises the next
	/// burger's maximum size), shows the Great note and starts the next order.
	/// </summary>
	private void CheckAllowNextOrder ()
	{
		ShowTextScore ();
		ThePlayerManager.Instance.m_iCountBake += m_iCountBake;
		ThePlayerManager.Instance.m_iCountBeer += m_iCountBeer;
		ThePlayerManager.Instance.m_iCountBurger += m_iCountBurger;
		ThePlayerManager.Instance.m_iCountCoca += m_iCountCoca;
		ThePlayerManager.Instance.m_iCountIce += m_iCountIce;
		ThePlayerManager.Instance.m_iCountKhoai += m_iCountKhoai;
		ThePlayerManager.Instance.m_iCountMilk += m_iCountMilk;
		ResetCountItems ();

		ThePlayerManager.Instance.m_iTotalTrayOfLevel += 1;
		ShowTextNote (NOTE_FEELLING.Great);
		StartCoroutine (IE_NextOder ());
	}

	private void ResetCountItems ()
	{
		m_iCountBurger = 0;
		m_iCountBeer = 0;
		m_iCountBake = 0;
		m_iCountCoca = 0;
		m_iCountMilk = 0;
		m_iCountKhoai = 0;
		m_iCountIce = 0;
	}

	/// <summary>
	/// Values 2 to 8 map to Monday through Sunday, 9 wraps to 2, and any other value falls back to
	/// Monday. From the starting value 1, the first level shows Monday and the eighth shows Monday
	/// again.
	/// </summary>
	private void ShowDay ()
	{
		m_iDay += 1;
		if (m_iDay == 9) {
			m_iDay = 2;
		}
		switch (m_iDay) 
		{
		case 2:
			m_txtDay.text = "Monday";
			break;
		case 3:
			m_txtDay.text = "Tuesday";
			break;
		case 4:
			m_txtDay.text = "Wednesday";
			break;
		case 5:
			m_txtDay.text = "Thursday";
			break;
		case 6:
			m_txtDay.text = "Friday";
			break;
		case 7:
			m_txtDay.text = "Saturday ";
			break;
		case 8:
			m_txtDay.text = "Sunday";
			break;
		default:
				m_iDay = 2;
				m_txtDay.text = "Monday";
			break;
		}
	}

	/// <summary>
	/// Great picks one of five words at random in white and plays the bell and coin sounds; Wrong
	/// shows MISS in red.
	/// </summary>
	private void ShowTextNote (NOTE_FEELLING pNoteFeelling)
	{
		m_objTextNote.SetActive (false);
		m_objTextNote.SetActive (true);

		switch (pNoteFeelling) {
		case NOTE_FEELLING.Great:
			m_objTextNote.GetComponent<Text> ().color = new Color (1, 1, 1, 0.7f);
			// Integer Random.Range excludes the maximum, so r is 1 to 5 and the default case is
			// never reached.
			int r = Random.Range (1, 6);
			switch (r) {
			case 1:
				m_objTextNote.GetComponent<Text> ().text = "GOOD";
				break;
			case 2:
				m_objTextNote.GetComponent<Text> ().text = "NICE";
				break;
			case 3:
				m_objTextNote.GetComponent<Text> ().text = "AMAZING";
				break;
			case 4:
				m_objTextNote.GetComponent<Text> ().text = "PERFECT";
				break;
			case 5:
				m_objTextNote.GetComponent<Text> ().text = "AWESOME";
				break;
			default:
				break;
			}
			TheAudioManager.So_Instance.Sound_Bell ();
			TheAudioManager.So_Instance.Sound_CoinForRightOrder ();
			break;
		case NOTE_FEELLING.Wrong:
			m_objTextNote.GetComponent<Text> ().color = new Color (1, 0, 0, 0.7f);
			m_objTextNote.GetComponent<Text> ().text = "MISS";
			break;
			default:
			break;
		}
	}
}
