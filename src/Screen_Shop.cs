/*
 * Shop browser with two tabs, one for burger layers and one for drinks. Both lists come from
 * ConfigBurgerLayer. A single index is shared by both tabs and is reset to 0 whenever a tab is
 * chosen. Next and Back move it with wrap-around, and ShowInforItem fills in the sprite, the name
 * and whether the item is unlocked, judged against the player's max cleared level. Start opens the
 * burger tab.
 */
using UnityEngine;
using UnityEngine.UI;
public class Screen_Shop : MonoBehaviour
{
    public enum SHOP
    {
        ShopBurger,
        ShopWater
    }
    public SHOP m_eShop;
    public Button m_buClose;
    public Button m_buBuy;
    public Button m_buItemNext;
    public Button m_buItemBack;
    public Button m_buChooseShopBurger;
    public Button m_buChooseShopWater;
    public Text m_txtNameItem;
    public Text m_txtContent;
    public Image m_imaItem;
    /// <summary>
    /// Always a valid position in the list of the current tab, kept so by the wrap checks and by
    /// the reset on each tab change.
    /// </summary>
    private int m_iIndexOfItem; // dùng chung cho shop burger layer và shop water
	// Use this for initialization
	void Start () {
        m_buClose.onClick.AddListener(delegate () {
            TheStaticFunction.ClosePopup(this.gameObject);
        });
        m_buItemNext.onClick.AddListener(delegate () {
            Button_ItemNext();
        });
        m_buItemBack.onClick.AddListener(delegate () {
            Button_ItemBack();
        });
        m_buChooseShopBurger.onClick.AddListener(delegate () {
            ButtonShopBurger();
        });
        m_buChooseShopWater.onClick.AddListener(delegate () {
            ButtonShopWater();
        });
        // Opening on the burger tab also sets the shared index and the tab highlight. Note that it
        // plays the click sound as well.
        ButtonShopBurger();
	}
    void Button_ItemNext()
    {
        TheAudioManager.So_Instance.Sound_ButtonClick();
        m_iIndexOfItem++;
        switch (m_eShop)
        {
            case SHOP.ShopBurger:
                // Wraps forward. With 5 items, index 4 becomes 5, which is ≥ 5, so it goes to 0.
                if (m_iIndexOfItem >= ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count)
                {
                    m_iIndexOfItem = 0;
                }
                break;
            case SHOP.ShopWater:
                if (m_iIndexOfItem >= ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count)
                {
                    m_iIndexOfItem = 0;
                }
                break;
        }
        ShowInforItem();
    }
    void Button_ItemBack()
    {
        TheAudioManager.So_Instance.Sound_ButtonClick();
        m_iIndexOfItem--;
        switch (m_eShop)
        {
            case SHOP.ShopBurger:
                // Wraps backward. With 5 items, 0 becomes -1, so it goes to 4.
                if (m_iIndexOfItem < 0)
                {
                    m_iIndexOfItem = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count - 1;
                }
                break;
            case SHOP.ShopWater:
                if (m_iIndexOfItem < 0)
                {
                    m_iIndexOfItem = ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count - 1;
                }
                break;
        }
        ShowInforItem();
    }
    /// <summary>
    /// hiển thị thông tin của item ở vị trí hiện tại
    /// </summary>
    void ShowInforItem()
    {
        // Reads the entry at the shared index, so the list for the current tab must not be empty.
        switch (m_eShop)
        {
            case SHOP.ShopBurger:
                m_imaItem.sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[m_iIndexOfItem].pSpriteBurgerLayer;
                m_txtNameItem.text = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[m_iIndexOfItem].pLayerName;
                // An item is unlocked from its unlock level on, as ConfigBurgerLayer unlocks it:
                // pLevelUnlock 3 shows "UNLOCK AT LEVEL 3" until m_iMaxCurrentLevel reaches 2.
                if (ThePlayerManager.Instance.m_iMaxCurrentLevel + 1 >= ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[m_iIndexOfItem].pLevelUnlock)
                {
                    m_txtContent.text = "UNLOCKED";
                }
                else
                {
                    m_txtContent.text = "UNLOCK AT LEVEL " + ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[m_iIndexOfItem].pLevelUnlock;
                }
                break;
            case SHOP.ShopWater:
                m_imaItem.sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[m_iIndexOfItem].pSpriteWater;
                m_txtNameItem.text = ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[m_iIndexOfItem].pWaterName;
                // Same rule as for burgers: the item counts as unlocked once max cleared level + 1
                // reaches its pLevelUnlock.
                if (ThePlayerManager.Instance.m_iMaxCurrentLevel + 1 >= ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[m_iIndexOfItem].pLevelUnlock)
                {
                    m_txtContent.text = "UNLOCKED";
                }
                else
                {
                    m_txtContent.text = "UNLOCK IN LEVEL " + ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[m_iIndexOfItem].pLevelUnlock;
                }
                break;
        }
    }
    void Button_Buy()
    {

    }

    void ButtonShopBurger()
    {
        TheAudioManager.So_Instance.Sound_ButtonClick();
        m_eShop = SHOP.ShopBurger;
        // The index is reset because the two lists can differ in length, and an index left over
        // from the other tab could be out of range.
        m_iIndexOfItem = 0;
        ShowInforItem();
        // The chosen tab is drawn 1.2 times larger and in white, the other at normal size and in
        // gray.
        m_buChooseShopBurger.transform.localScale = Vector3.one * 1.2f;
        m_buChooseShopBurger.image.color = Color.white;
        m_buChooseShopWater.transform.localScale = Vector3.one;
        m_buChooseShopWater.image.color = Color.gray;
    }
    void ButtonShopWater()
    {
        TheAudioManager.So_Instance.Sound_ButtonClick();
        m_eShop = SHOP.ShopWater;
        m_iIndexOfItem = 0;
        ShowInforItem();
        m_buChooseShopBurger.transform.localScale = Vector3.one;
        m_buChooseShopBurger.image.color = Color.gray;
        m_buChooseShopWater.transform.localScale = Vector3.one * 1.2f;
        m_buChooseShopWater.image.color = Color.white;
    }
}
