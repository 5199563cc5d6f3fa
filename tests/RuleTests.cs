/*
 * Pins down popup timing rules: an immediate show, a repeated show, and a punch that follows the
 * slide-in but not the slide-out.
 */
using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
    [Fact]
    public void AnImmediateShowRunsItsCallbackOnTheNextFrame()
    {
        Popups.ShowLoadingPopup(true, true);
        Assert.Equal(0, Find<RectTransform>("Loading").anchoredPosition.y);
        // The popup is in place at once, but input returns only on the next frame step.
        Assert.False(InputEnabled);
        PlayerLoop.Step(0);
        Assert.True(InputEnabled);
    }

    [Fact]
    public void ShowingTheCurrentPopupAgainDoesNothing()
    {
        Popups.ShowPopupWithId(PopupId.Resume);
        Scene.Wait(1);
        Popups.ShowPopupWithId(PopupId.Resume);
        Assert.True(InputEnabled);
    }

    [Fact]
    public void APopupPunchesAfterItsSlideAndOnlyOnShow()
    {
        Popups.ShowPopupWithId(PopupId.Resume);
        RectTransform resume = Find<RectTransform>("Resume");
        Scene.Wait(0.5f);
        Assert.NotEqual(0, resume.anchoredPosition.y);
        Scene.Wait(0.5f);
        Assert.Equal(0, resume.anchoredPosition.y);
        Popups.HidePopupWithId(PopupId.Resume);
        Scene.Wait(0.5f);
        // Hiding slides straight to -1000 with no punch.
        Assert.Equal(-1000, resume.anchoredPosition.y);
    }
}
