/*
 * Drives the notification badges from the command line: four integer arguments give coins, keys,
 * weekly best and a new score, and each shown screen prints its badges as on or off.
 */
#:project ../src/Game.csproj
// Plays the engine's part.
using UnityEngine;

PlayerInfo.Instance.amountOfCoins = int.Parse(args[0]);
PlayerInfo.Instance.amountOfKeys = int.Parse(args[1]);
PlayerInfo.Instance.weeklyHighestScore = int.Parse(args[2]);
Show("FrontUI", 3);
TasksManager.Instance.CompleteTaskSet();
NotificationSystem.Instance.OnNewHighScore(int.Parse(args[3]));
Show("GameoverUI", 2);
// Replacing the notification system makes the last front screen show what a fresh system restores
// from saved flags.
GameObject.Destroy(NotificationSystem.Instance);
new GameObject("NotificationSystem").AddComponent<NotificationSystem>();
Show("FrontUI", 3);

void Show(string page, int badges) {
  UIBaseScreen screen = new GameObject(page).AddComponent<UIBaseScreen>();
  screen.notificationIcons = Enumerable.Range(0, badges).Select(i => new GameObject("Badge")).ToArray();
  NotificationSystem.Instance.SetNotificationIconsForThisPage(page, screen);
  Console.WriteLine(page + ":" + string.Concat(screen.notificationIcons.Select(icon => icon.activeSelf ? " on" : " off")));
}
