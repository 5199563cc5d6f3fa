/*
 * Drives the game's menus, HUD and popups on a fresh scene per test: each test clicks buttons or
 * sets singleton state, advances simulated time with Scene.Wait, then checks objects found by
 * name, their colors, positions and scales, and how often a text was printed to the captured
 * console.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : SceneTest
{
    /// <summary>
    /// Alpha the fade image is expected to reach once a popup is fully shown; Fog pairs it with the
    /// preset fog color.
    /// </summary>
    const float FadeAlpha = 0.88235295f;

    [Fact]
    public void StartShowsOnlyTheMainMenuWithATransparentTintedFade()
    {
        Assert.NotNull(GameObject.Find("Main"));
        Assert.All(new[] { "Game", "CharSelect", "Resume", "Loading", "Money", "fade" }, x => Assert.Null(GameObject.Find(x)));
        // Found through PlayerLoop.Objects, since GameObject.Find returns null for the fade above.
        Assert.Equal(Fog(0), PlayerLoop.Objects.Find(x => x.name == "fade").GetComponent<Image>().color);
    }

    [Fact]
    public void MainMenuButtonsClickAndOpenTheirScreens()
    {
        Scene.Click("playBtn");
        Assert.Null(GameObject.Find("Main"));
        Assert.NotNull(GameObject.Find("Game"));
        // Reloads to the main menu so the second button is clicked from there.
        Scene.Load();
        Scene.Click("charSelect");
        Assert.NotNull(GameObject.Find("CharSelect"));
        Assert.Equal(2, Printed("button click"));
    }

    [Fact]
    public void HudShowsScoreAndCoinsAndPunchesTheirChanges()
    {
        Player player = Player.Instance;
        BonusManager bonus = BonusManager.Instance;
        player.CurrentScore = 120;
        bonus.Coins = 7;
        Scene.Click("playBtn");
        Text score = Find<Text>("currentScore");
        Text coins = Find<Text>("currentCoins");
        Assert.Equal("120 7", score.text + " " + coins.text);
        player.CurrentScore = 121;
        bonus.Coins = 8;
        // A y scale above 1 shows both texts are still mid-punch 0.05 s after the change.
        Scene.Wait(0.05f);
        Assert.Equal("121 8", score.text + " " + coins.text);
        Assert.True(score.rectTransform.localScale.y > 1 && coins.rectTransform.localScale.y > 1);
    }

    [Fact]
    public void HudStartsTheRunAtOnceInTheTutorialAndAfterTheCountdownOtherwise()
    {
        Scene.Click("playBtn");
        Assert.True(GameManager.IsGameStarted);
        // The flag is cleared and the scene reloaded so the countdown case starts fresh.
        GameManager.IsGameStarted = false;
        Scene.Load();
        TutorialManager.Instance.IsTutorialComplete = true;
        Scene.Click("playBtn");
        // With the tutorial complete, the countdown ends between 0.75 s and 0.85 s after the
        // click.
        Scene.Wait(0.75f);
        Assert.False(GameManager.IsGameStarted);
        Scene.Wait(0.1f);
        Assert.True(GameManager.IsGameStarted);
    }

    [Fact]
    public void TutorialHintFadesInWithTheTriggersTextAndHidesAfterFadingOut()
    {
        TutorialManager tutorial = TutorialManager.Instance;
        Scene.Click("playBtn");
        // The text is queued on the triggers before the hint shows; at 0.05 s its alpha is still
        // partway in.
        Scene.Triggers.NextHint("Swipe up");
        tutorial.ShowTutorialHint(true);
        Text hint = Find<Text>("hintText");
        Scene.Wait(0.05f);
        Assert.Equal("Swipe up", hint.text);
        Assert.InRange(hint.color.a, 0.1f, 0.9f);
        tutorial.ShowTutorialHint(false);
        Scene.Wait(0.05f);
        Assert.InRange(hint.color.a, 0.1f, 0.9f);
        // 0.2 s after hiding, the fade-out is over and the backdrop object is gone.
        Scene.Wait(0.15f);
        Assert.Null(GameObject.Find("hintBack"));
    }

    [Fact]
    public void ReviveHintShowsOnRequestAndHidesWhenTheHudShowsOrIsLeft()
    {
        Scene.Game.ReviveHintShowed = true;
        Scene.Click("playBtn");
        // A flag set before the HUD opened is dropped, so only a request made while the HUD shows
        // displays the hint.
        Assert.Null(GameObject.Find("reviveHint"));
        Scene.Game.ReviveHintShowed = true;
        Assert.NotNull(GameObject.Find("reviveHint"));
        GUIScreenManager.Instance.ShowScreenWithId(ScreenId.Main);
        Assert.False(Scene.Game.ReviveHintShowed);
    }

    [Fact]
    public void ReturnFromTheBackgroundOffersResumeUnlessInTheTutorialOrDead()
    {
        Character character = Character.Instance;
        Scene.Click("playBtn");
        // Resume stays closed while the tutorial is unfinished, while the character is dead, and
        // on pausing rather than returning.
        PlayerLoop.Send("OnApplicationPause", false);
        TutorialManager.Instance.IsTutorialComplete = true;
        character.IsDead = true;
        PlayerLoop.Send("OnApplicationPause", false);
        Assert.Null(GameObject.Find("Resume"));
        character.IsDead = false;
        PlayerLoop.Send("OnApplicationPause", true);
        Assert.Null(GameObject.Find("Resume"));
        PlayerLoop.Send("OnApplicationPause", false);
        Assert.NotNull(GameObject.Find("Resume"));
    }

    [Fact]
    public void PopupSlidesInBlockingInputThenSlidesOutAndReportsClosing()
    {
        // Sentinel value that the handler overwrites.
        PopupId closed = PopupId.Loading;
        GUIPopupManager.OnPopupClosed += id => closed = id;
        Popups.ShowPopupWithId(PopupId.Resume);
        Scene.Wait(0.15f);
        Assert.NotEqual(-1000, Find<RectTransform>("Resume").anchoredPosition.y);
        // False because input is blocked during the slide-in.
        Assert.False(Scene.Click("playBtn"));
        Scene.Wait(0.2f);
        Assert.Equal(Fog(FadeAlpha), Find<Image>("fade").color);
        Popups.ShowPopupWithId((PopupId)7);
        Assert.Equal(1, Printed("No popup to show with id = 7"));
        Popups.HidePopupWithId(PopupId.Resume);
        Scene.Wait(0.15f);
        // Not yet raised 0.15 s into hiding, raised by 0.35 s.
        Assert.Equal(PopupId.Loading, closed);
        Scene.Wait(0.2f);
        Assert.Null(GameObject.Find("Resume"));
        Assert.Null(GameObject.Find("fade"));
        Assert.Equal(PopupId.Resume, closed);
        Assert.True(InputEnabled);
        // These quick calls settle on Resume alone, with Money gone and the fade at full alpha.
        Popups.ShowPopupWithId(PopupId.Money);
        Popups.ShowPopupWithId(PopupId.Resume);
        Popups.HidePopupWithId(PopupId.Resume);
        Popups.ShowPopupWithId(PopupId.Resume);
        Scene.Wait(1);
        Assert.Null(GameObject.Find("Money"));
        Assert.NotNull(GameObject.Find("Resume"));
        Assert.Equal(Fog(FadeAlpha), Find<Image>("fade").color);
    }

    [Fact]
    public void LoadingPopupShowsATintedBackdropAndSpinnerOnceAndFadesOut()
    {
        Popups.ShowLoadingPopup(true);
        Scene.Wait(1.2f);
        Image backdrop = Find<Image>("Loading/fade");
        RectTransform spinner = Find<RectTransform>("rotateIt");
        float angle = spinner.localEulerAngles.z;
        Assert.Equal(Fog(FadeAlpha), backdrop.color);
        // A repeat show while the loading popup is up does not block input again.
        Popups.ShowLoadingPopup(true);
        Assert.True(InputEnabled);
        Scene.Wait(0.1f);
        Assert.NotEqual(angle, spinner.localEulerAngles.z);
        Popups.ShowLoadingPopup(false);
        Scene.Wait(0.4f);
        Assert.Null(GameObject.Find("Loading"));
        // The kept reference shows the backdrop faded to zero alpha after its popup is gone.
        Assert.Equal(0, backdrop.color.a);
    }

    /// <summary>
    /// From 100, give 5 counts up to 105 and give -3 counts down to 97.
    /// </summary>
    [Theory]
    [InlineData(5, "105")]
    [InlineData(-3, "97")]
    public void MoneyPopupCountsTheRewardAUnitAtATimeThenClosesItself(int give, string total)
    {
        GUIMoneyPopup.StartMoney = 100;
        GUIMoneyPopup.GiveMoneyCount = give;
        Popups.ShowPopupWithId(PopupId.Money);
        Text coins = Find<Text>("currentRoot/currentCoins");
        // No unit is counted in the first 1.25 s; by 1.55 s one counter click has printed per
        // unit, hence Abs.
        Scene.Wait(1.25f);
        Assert.Equal(0, Printed("counter click"));
        Scene.Wait(0.3f);
        Assert.Equal(total, coins.text);
        Assert.Equal(System.Math.Abs(give), Printed("counter click"));
        // Then the popup closes itself, taking the fade along.
        Scene.Wait(1.5f);
        Assert.Null(GameObject.Find("Money"));
        Assert.Null(GameObject.Find("fade"));
    }
}
