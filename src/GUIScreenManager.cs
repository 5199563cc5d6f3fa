using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class GUIScreenManager : MonoBehaviourSingleton<GUIScreenManager>
{
    [SerializeField]
    List<GUIScreen> screens;
    [SerializeField]
    EventSystem eventSystem;
    GUIScreen CurrentScreen { get; set; }
    public EventSystem CurrentEventSystem
    {
        get { return eventSystem; }
    }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Nothing else shows the first screen, so the game starts on the main menu.
        for (int i = 0; i < screens.Count; i++)
        {
            screens[i].Hide(true);
        }
        ShowScreenWithId(ScreenId.Main);
    }

    public void ShowScreenWithId(ScreenId id)
    {
        GUIScreen screenToShow = screens.Find(x => x.Id == id);
        if (screenToShow != null)
        {
            if (CurrentScreen != null)
            {
                CurrentScreen.Hide();
            }
            CurrentScreen = screenToShow;
            screenToShow.Show();
        }
        else
        {
            Debug.LogWarning("No screen to show with id = " + id);
        }
    }
}
