/*
 * Checks the badges NotificationSystem sets on the front and game-over screens, and the high-score
 * and task-set flags it saves in PlayerPrefs and restores. Each test starts with a new PlayerInfo,
 * cleared flags and a fresh system in the scene; Show builds three front or two game-over badges
 * and returns their states.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NotificationSystemTests {
  /// <summary>
  /// Runs before the constructor, giving each test a new shared PlayerInfo.
  /// </summary>
  PlayerInfo player = PlayerInfo.Instance = new PlayerInfo();

  public NotificationSystemTests() {
    // The old system goes and the flags clear before the new one wakes, since a waking system
    // restores them.
    Object.Destroy(NotificationSystem.Instance);
    PlayerPrefs.SetInt("NewHighScore", 0);
    PlayerPrefs.SetInt("TaskSetCompleted", 0);
    new GameObject("NotificationSystem").AddComponent<NotificationSystem>();
  }

  static string Show(string page, bool force = false) {
    UIBaseScreen screen = new GameObject(page).AddComponent<UIBaseScreen>();
    screen.notificationIcons = Enumerable.Range(0, page == "FrontUI" ? 3 : 2).Select(i => new GameObject("Badge")).ToArray();
    NotificationSystem.Instance.SetNotificationIconsForThisPage(page, screen, force);
    return string.Join(" ", screen.notificationIcons.Select(icon => icon.activeSelf ? "on" : "off"));
  }

  [Fact]
  public void FrontScreenShowsPurchasesTaskSetAndHighScore() {
    player.amountOfCoins = 5000;
    NotificationSystem.Instance.OnNewHighScore(1);
    // 5000 coins afford a purchase, and a score of 1 beats the weekly best of 0.
    Assert.Equal("on off on", Show("FrontUI"));
  }

  [Fact]
  public void GameoverScreenJoinsPurchasesAndTaskSet() {
    TasksManager.Instance.CompleteTaskSet();
    Assert.Equal("on off", Show("GameoverUI"));
    // Only forcing turns on the second badge and saves the high-score flag.
    Assert.Equal("on on", Show("GameoverUI", true));
    Assert.Equal(1, PlayerPrefs.GetInt("NewHighScore", 0));
  }

  [Fact]
  public void OnlyAScoreAboveTheWeeklyBestIsSaved() {
    player.weeklyHighestScore = 1000;
    NotificationSystem.Instance.OnNewHighScore(1001);
    Assert.Equal(1, PlayerPrefs.GetInt("NewHighScore", 0));
    NotificationSystem.Instance.OnNewHighScore(1000);
    // A default of 1 proves a 0 is stored: an equal score clears the flag.
    Assert.Equal(0, PlayerPrefs.GetInt("NewHighScore", 1));
  }

  [Fact]
  public void TaskSetIsHeardAndSavedUntilDestroyed() {
    TasksManager.Instance.CompleteTaskSet();
    Assert.Equal(1, PlayerPrefs.GetInt("TaskSetCompleted", 0));
    Object.Destroy(NotificationSystem.Instance);
    PlayerPrefs.SetInt("TaskSetCompleted", 0);
    // Once destroyed, the system must no longer save the flag.
    TasksManager.Instance.CompleteTaskSet();
    Assert.Equal(0, PlayerPrefs.GetInt("TaskSetCompleted", 0));
  }

  [Fact]
  public void WakingRestoresSavedFlags() {
    Object.Destroy(NotificationSystem.Instance);
    PlayerPrefs.SetInt("NewHighScore", 1);
    PlayerPrefs.SetInt("TaskSetCompleted", 1);
    Assert.True(NotificationSystem.Instance.NewHighScore && NotificationSystem.Instance.TaskSetCompleted);
  }

  [Fact]
  public void InstanceIsTheSceneOneElseANewOne() {
    NotificationSystem inScene = Object.FindObjectOfType<NotificationSystem>();
    Assert.Same(inScene, NotificationSystem.Instance);
    Object.Destroy(inScene);
    Assert.Same(NotificationSystem.Instance, Object.FindObjectOfType<NotificationSystem>());
  }

  [Fact]
  public void CharactersAndThemesCountInTheirCurrencyUntilOwned() {
    player.amountOfCoins = 100;
    player.amountOfKeys = 30;
    // Only the runner's 30-key theme is affordable.
    Assert.Equal("on off off", Show("FrontUI"));
    player.unlockedThemes[Characters.CharacterType.runner].Add(2);
    Assert.Equal("off off off", Show("FrontUI"));
    player.amountOfKeys = 60;
    // 60 keys now reach the juggler.
    Assert.Equal("on off off", Show("FrontUI"));
    player.unlockedThemes[Characters.CharacterType.juggler] = player.unlockedThemes[Characters.CharacterType.pilot] = new() { 0 };
    player.amountOfKeys = 1000000;
    // With every key-priced item owned, no amount of keys counts.
    Assert.Equal("off off off", Show("FrontUI"));
  }

  [Fact]
  public void UpgradesCountTheNextTierUntilTheTop() {
    player.amountOfCoins = 1000;
    player.currentTiers[PropType.magnet] = 1;
    // Tier 2 costs 1000, so an equal balance counts.
    Assert.Equal("on off off", Show("FrontUI"));
    player.currentTiers[PropType.magnet] = 2;
    Assert.Equal("off off off", Show("FrontUI"));
    player.currentTiers[PropType.magnet] = 4;
    // Tier 4 is the top, with no next tier.
    Assert.Equal("off off off", Show("FrontUI"));
  }
}
