/*
 * Popup that announces an unlock. On each enable it looks in ConfigBurgerLayer, burger layers
 * first and then drinks, and shows the sprite and name of the first entry whose unlock level is
 * one past the player's highest level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen_NewItem : MonoBehaviour
{
    public Button m_buClose;
    public Image m_imaItem;
    public Text m_txtNameItem;

    void Start ()
    {
        m_buClose.onClick.AddListener(() => { TheStaticFunction.ClosePopup (gameObject); });
    }
    private void OnEnable ()
    {
        for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER.Count; i++)
        {
            // With m_iMaxCurrentLevel 4, the item that unlocks at level 5 is shown; if nothing
            // matches, the image and name keep their previous content.
            if (ThePlayerManager.Instance.m_iMaxCurrentLevel + 1 == ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pLevelUnlock)
            {
                m_imaItem.sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pSpriteBurgerLayer;
                m_txtNameItem.text = ConfigBurgerLayer.Instance.LIST_CONFIG_BUGER_LAYER[i].pLayerName;
                return;
            }
        }
        for (int i = 0; i < ConfigBurgerLayer.Instance.LIST_CONFIG_WATER.Count; i++)
        {
            if (ThePlayerManager.Instance.m_iMaxCurrentLevel + 1 == ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pLevelUnlock)
            {
                m_imaItem.sprite = ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pSpriteWater;
                m_txtNameItem.text = ConfigBurgerLayer.Instance.LIST_CONFIG_WATER[i].pWaterName;
                return;
            }
        }
    }
}
