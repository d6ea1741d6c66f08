// The start: registers the game's scenes, each built in code as Unity would load it from its scene
// file, and runs the engine stand-in's player loop on standard input.
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Main()
    {
        Register();
        Engine.Run("Splash", Console.In, Console.Out);
    }

    public static void Register()
    {
        Engine.AddScene("Splash", BuildSplash);
        Engine.AddScene(TheStaticFunction.SCENE_MENU, BuildMenu);
        Engine.AddScene(TheStaticFunction.SCENE_LEVEL_SELECTION, BuildLevelSelection);
        Engine.AddScene(TheStaticFunction.SCENE_GAMEPLAY, BuildGameplay);
    }

    static GameObject Obj(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent);
        return go;
    }

    static T Add<T>(string name, Transform parent) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    static Button Btn(string name, Transform parent)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    static Text Txt(string name, Transform parent, string text)
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    static Image Img(string name, Transform parent, string sprite)
    {
        Image image = Add<Image>(name, parent);
        image.sprite = new Sprite(sprite);
        return image;
    }

    static GameObject SpriteObj(string name, Transform parent, string sprite)
    {
        SpriteRenderer renderer = Add<SpriteRenderer>(name, parent);
        renderer.sprite = sprite == null ? null : new Sprite(sprite);
        return renderer.gameObject;
    }

    /// <summary>
    /// Gives each unset Button, Text and Image field an object of its own under the owner, named
    /// after the field without its prefix (m_buPlay -> Play).
    /// </summary>
    static void Fill(Component owner, params string[] skip)
    {
        foreach (FieldInfo f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            if (f.GetValue(owner) != null || Array.IndexOf(skip, f.Name) >= 0)
                continue;
            string name = Regex.Replace(f.Name, "^m_(bu|txt|ima|obj)", "");
            if (f.FieldType == typeof(Button))
                f.SetValue(owner, Btn(name, owner.transform));
            else if (f.FieldType == typeof(Text))
                f.SetValue(owner, Txt(name, owner.transform, ""));
            else if (f.FieldType == typeof(Image))
                f.SetValue(owner, Add<Image>(name, owner.transform));
        }
    }

    static T Prefab<T>() where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        Engine.MakePrefab(go);
        return go.AddComponent<T>();
    }
}
