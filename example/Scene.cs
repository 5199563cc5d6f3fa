using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// What the scene file would hold, with the serialized fields set as Unity's serializer sets them.
/// </summary>
public static class Scene
{
    const int FramesPerSecond = 60;

    public static GUIGameScreen Game { get; private set; }
    public static TutorialTriggers Triggers { get; private set; }

    public static void Load()
    {
        PlayerLoop.Unload();
        GameObject managers = new GameObject("Managers");
        SoundManager sound = managers.AddComponent<SoundManager>();
        Set(sound, "source", managers.AddComponent<AudioSource>());
        Set(sound, "buttonClick", new AudioClip { name = "button click" });
        Set(sound, "counterClick", new AudioClip { name = "counter click" });
        Set(managers.AddComponent<PresetManager>(), "previousConfig", new PresetConfig { fogColor = new Color(0.2f, 0.4f, 0.6f, 1) });
        managers.AddComponent<TweensManager>();
        managers.AddComponent<Player>();
        managers.AddComponent<BonusManager>();
        managers.AddComponent<TutorialManager>();
        managers.AddComponent<Character>();
        Triggers = managers.AddComponent<TutorialTriggers>();
        GUIScreenManager screens = managers.AddComponent<GUIScreenManager>();
        GUIPopupManager popups = managers.AddComponent<GUIPopupManager>();
        Set(screens, "eventSystem", Object<EventSystem>("eventSystem"));

        GUIMainScreen main = Screen<GUIMainScreen>(ScreenId.Main);
        Child<Button>(main, "playBtn");
        Child<Button>(main, "charSelect");
        Game = Screen<GUIGameScreen>(ScreenId.Game);
        Child<Text>(Game, "currentScore");
        Child<Text>(Game, "currentCoins");
        Child<Text>(Game, "reviveHint");
        Child<Image>(Game, "hintBack");
        Child<Text>(Game, "hintText");
        Set(screens, "screens", new List<GUIScreen> { main, Game, Screen<GUIScreen>(ScreenId.CharSelect) });

        Set(popups, "fade", Object<Image>("fade"));
        GUIPopup resume = Popup<GUIPopup>(PopupId.Resume, LeanTweenType.easeOutBack, true);
        GUILoadingPopup loading = Popup<GUILoadingPopup>(PopupId.Loading, LeanTweenType.easeInOutSine, false);
        Child<Image>(loading, "fade").color = new Color(0, 0, 0, 0);
        Child<RectTransform>(loading, "rotateIt");
        loading.gameObject.SetActive(false);
        GUIMoneyPopup money = Popup<GUIMoneyPopup>(PopupId.Money, LeanTweenType.easeOutBack, false);
        GameObject root = Child<RectTransform>(money, "root").gameObject;
        Child<Text>(money, "giveCoins", root);
        Child<Text>(money, "currentCoins", Child<RectTransform>(money, "currentRoot", root).gameObject);
        Set(popups, "popups", new List<GUIPopup> { resume, loading, money });
        PlayerLoop.Load();
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < System.Math.Round(seconds * FramesPerSecond); i++)
        {
            PlayerLoop.Step(1f / FramesPerSecond);
        }
    }

    /// <summary>
    /// A click lands only on an active button while the EventSystem is enabled.
    /// </summary>
    public static bool Click(string name)
    {
        GameObject target = GameObject.Find(name);
        Button button = target == null ? null : target.GetComponent<Button>();
        if (button == null || !GUIScreenManager.Instance.CurrentEventSystem.enabled)
        {
            return false;
        }
        button.onClick.Invoke();
        return true;
    }

    static T Screen<T>(ScreenId id) where T : GUIScreen, new()
    {
        return Set(Object<T>(id.ToString()), "id", id);
    }

    static T Popup<T>(PopupId id, LeanTweenType ease, bool usePunch) where T : GUIPopup, new()
    {
        T popup = Set(Object<T>(id.ToString()), "id", id);
        ScreenItemTransition slide = new ScreenItemTransition
        {
            transform = popup.gameObject.GetComponent<RectTransform>(),
            startPosition = new Vector2(0, -1000),
            time = 0.3f,
            usePunch = usePunch,
            punch = new Vector3(0, 40, 0),
            punchTime = 0.4f,
            easeConfig = new EaseConfig { ease = ease }
        };
        slide.transform.anchoredPosition = slide.startPosition;
        Set(popup, "transitions", new List<ScreenItemTransition> { slide });
        return popup;
    }

    static T Child<T>(Component owner, string field, GameObject parent = null) where T : Component, new()
    {
        T child = Object<T>(field, parent ?? owner.gameObject);
        Set(owner, field, child);
        return child;
    }

    static T Object<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name, parent);
        return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
    }

    static T Set<T>(T owner, string field, object value) where T : Component
    {
        owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        return owner;
    }
}
