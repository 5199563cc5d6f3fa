using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    const string Usage = "commands: click NAME, pause, resume, wait SECONDS, score N, coins N, hint TEXT, hint off, tutorial done, die, revive on|off, popup ID, hide ID, loading on|off, money START GIVE";

    static void Main()
    {
        Scene.Load();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + line);
            }
            if (!Run(line.Trim()))
            {
                Console.WriteLine(Usage);
            }
            Print();
        }
    }

    static bool Run(string line)
    {
        string[] words = line.Split(' ');
        string rest = line.Substring(words[0].Length).Trim();
        GUIPopupManager popups = GUIPopupManager.Instance;
        TutorialManager tutorial = TutorialManager.Instance;
        switch (line)
        {
            case "pause":
            case "resume":
                PlayerLoop.Send("OnApplicationPause", line == "pause");
                return true;
            case "hint off":
                tutorial.ShowTutorialHint(false);
                return true;
            case "tutorial done":
                tutorial.IsTutorialComplete = true;
                return true;
            case "die":
                Character.Instance.IsDead = true;
                return true;
            case "revive on":
            case "revive off":
                Scene.Game.ReviveHintShowed = line == "revive on";
                return true;
            case "loading on":
            case "loading off":
                popups.ShowLoadingPopup(line == "loading on");
                return true;
        }
        switch (words[0])
        {
            case "click" when rest != "":
                if (!Scene.Click(rest))
                {
                    Console.WriteLine("The click does not land.");
                }
                return true;
            case "wait" when float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Scene.Wait(seconds);
                return true;
            case "score" when int.TryParse(rest, out int score):
                Player.Instance.CurrentScore = score;
                return true;
            case "coins" when int.TryParse(rest, out int coins):
                BonusManager.Instance.Coins = coins;
                return true;
            case "hint" when rest != "":
                Scene.Triggers.NextHint(rest);
                tutorial.ShowTutorialHint(true);
                return true;
            case "popup" when Enum.TryParse(rest, true, out PopupId shown):
                popups.ShowPopupWithId(shown);
                return true;
            case "hide" when Enum.TryParse(rest, true, out PopupId hidden):
                popups.HidePopupWithId(hidden);
                return true;
            case "money" when words.Length == 3 && int.TryParse(words[1], out int start) && int.TryParse(words[2], out int give):
                GUIMoneyPopup.StartMoney = start;
                GUIMoneyPopup.GiveMoneyCount = give;
                popups.ShowPopupWithId(PopupId.Money);
                return true;
        }
        return false;
    }

    static void Print()
    {
        foreach (GameObject item in PlayerLoop.Objects.FindAll(x => x.activeInHierarchy))
        {
            string line = item.name;
            for (GameObject parent = item.parent; parent != null; parent = parent.parent)
            {
                line = "  " + line;
            }
            Text text = item.GetComponent<Text>();
            Image image = item.GetComponent<Image>();
            RectTransform rect = item.GetComponent<RectTransform>();
            line += text == null ? "" : " \"" + text.text + "\"";
            line += image == null ? "" : " alpha " + image.color.a.ToString("0.##", CultureInfo.InvariantCulture);
            line += rect.anchoredPosition.Equals(new Vector2(0, 0)) ? "" : " position " + (Vector3)rect.anchoredPosition;
            line += rect.localScale.Equals(Vector3.one) ? "" : " scale " + rect.localScale;
            line += rect.localEulerAngles.Equals(Vector3.zero) ? "" : " rotation " + rect.localEulerAngles;
            Console.WriteLine(line);
        }
        Console.WriteLine("run started: " + GameManager.IsGameStarted);
    }
}
