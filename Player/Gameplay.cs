// The start: the Gameplay scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The Gameplay object is built first, with Fill making its unset Button, Text and Image
    /// fields. Sprite objects and slot arrays are then set by hand, and the popups come last as a
    /// separate root.
    /// </summary>
    static void BuildGameplay()
    {
        MainCode_Gameplay game = Add<MainCode_Gameplay>("Gameplay", null);
        Add<TheGameStatus>("GameStatus", null);
        // Fill has to run before the next line, which uses the bar object that Fill made.
        Fill(game);
        game.m_imaBarTimeCount.sprite = new Sprite("order_bar");

        game.m_objPaperOrder = SpriteObj("PaperOrder", game.transform, "paper");
        // Rows are world y positions: the order paper holds 15 burger slots on row 0 and 9 drink
        // slots on row 1, the tray uses rows 2 and 3, and the two sets of call buttons use rows 4
        // and 5.
        game.m_arrOderBurger = Slots("OderBurger", 15, game.m_objPaperOrder.transform, 0);
        game.m_arrOrderWater = Slots("OrderWater", 9, game.m_objPaperOrder.transform, 1);
        game.m_objArrow = SpriteObj("Arrow", game.transform, "arrow");

        game.m_objTray = SpriteObj("Tray", game.transform, "tray");
        game.m_objDish = SpriteObj("Dish", game.m_objTray.transform, "dish");
        game.m_arrBurger = Slots("Burger", 15, game.m_objTray.transform, 2);
        game.m_arrPosWater = Slots("PosWater", 9, game.m_objTray.transform, 3);

        // Named after what MainCode_Gameplay.Start wires each slot to call.
        string[] burgers = { "Lower_Bread", "Ketchup", "Meat", "Cheese", "Egg", "Onion_and_Tomatoes", "Salad", "Top_Bread", "Bacon", "Ham" };
        game.m_arrButtonCallBurger = CallButtons(burgers, game.transform, 4);
        string[] waters = { "Sua", "KhoaiTayChien", "Coca", "BanhNgot", "Kem", "Bia" };
        game.m_arrButtonCallWater = CallButtons(waters, game.transform, 5);
        game.m_objArrowTraining = SpriteObj("ArrowTraining", game.transform, "arrow_training");

        // The note is left inactive, so Engine.Load does not wake it and its TimeLife gets no
        // Awake until something activates it.
        GameObject note = Obj("TextNote", game.transform);
        note.AddComponent<Text>();
        note.AddComponent<TimeLife>();
        note.SetActive(false);
        game.m_objTextNote = note;

        BuildPopups();
    }

    /// <summary>
    /// Makes count empty SpriteRenderer slots named name1 to nameN, such as Burger1 to Burger15.
    /// Slot i sits at world x = i, y = row and has no sprite until it is given one.
    /// </summary>
    static SpriteRenderer[] Slots(string name, int count, Transform parent, int row)
    {
        SpriteRenderer[] slots = new SpriteRenderer[count];
        for (int i = 0; i < count; i++)
        {
            slots[i] = SpriteObj(name + (i + 1), parent, null).GetComponent<SpriteRenderer>();
            slots[i].transform.position = new Vector3(i, row, 0);
        }
        return slots;
    }

    /// <summary>
    /// Button i sits at x = i, y = row and holds an Icon image whose sprite has the same name as
    /// the button. The array keeps the order of names.
    /// </summary>
    static Button[] CallButtons(string[] names, Transform parent, int row)
    {
        Button[] buttons = new Button[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            buttons[i] = Btn(names[i], parent);
            buttons[i].transform.position = new Vector3(i, row, 0);
            Img("Icon", buttons[i].transform, names[i]);
        }
        return buttons;
    }
}
