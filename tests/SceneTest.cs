using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game's singletons and statics are shared, so the tests run one at a time, each on a new scene.
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        GameManager.IsGameStarted = false;
        Console.SetOut(output);
        Scene.Load();
    }

    protected static GUIPopupManager Popups
    {
        get { return GUIPopupManager.Instance; }
    }

    protected static bool InputEnabled
    {
        get { return GUIScreenManager.Instance.CurrentEventSystem.enabled; }
    }

    protected static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static Color Fog(float a)
    {
        Color fog = PresetManager.Instance.PreviousConfig.fogColor;
        return new Color(fog.r, fog.g, fog.b, a);
    }

    protected int Printed(string text)
    {
        return output.ToString().Split(text).Length - 1;
    }
}
