/*
 * Decides which notification badges a menu screen shows, from two saved flags (new high score,
 * completed task set) and from live counts of characters, themes and upgrades the player can
 * afford now. The flags load from PlayerPrefs in Awake and are saved whenever their properties are
 * set. A TasksManager event subscribed in Start raises the task flag. Each
 * SetNotificationIconsForThisPage call recounts what is affordable, refilling the purchasable
 * collections, then maps the results to icon slots by screen name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class NotificationSystem : MonoBehaviour {
  //key: character, value: characters with respective internal index
  private Dictionary<int, int[]> characterPurchasable = new Dictionary<int, int[]>();
  //Full upgrade list
  private List<int> upgradesPurchasable = new List<int>();

  /// <summary>
  /// Assign through NewHighScore so the value is also saved.
  /// </summary>
  private bool newHighScore;
  public bool NewHighScore
  {
    get
    {
      return newHighScore;
    }
    set
    {
      newHighScore = value;
      PlayerPrefs.SetInt("NewHighScore", newHighScore ? 1 : 0);
    }
  }

  private bool taskSetCompleted;
  public bool TaskSetCompleted
  {
    get
    {
      return taskSetCompleted;
    }
    set
    {
      taskSetCompleted = value;
      PlayerPrefs.SetInt("TaskSetCompleted", taskSetCompleted ? 1 : 0);
    }
  }

  /// <summary>
  /// An existing scene component is reused, otherwise a new GameObject carrying one is created.
  /// </summary>
  private static NotificationSystem _instance;
  public static NotificationSystem Instance {
    get {
      if(_instance == null) {
        _instance = FindObjectOfType<NotificationSystem>();
      }
      if(_instance == null) {
        _instance = new GameObject("NotificationSystem").AddComponent<NotificationSystem>();
      }
      return _instance;
    }
  } 

  void Awake() {
    GetSavedNotifications();
  }

  void Start() {
    TasksManager.Instance.onTaskSetComplete += OnTaskSetCompleted;
  }

  void OnDestroy() {
    TasksManager.Instance.onTaskSetComplete -= OnTaskSetCompleted;
  }

  /// <summary>
  /// force sets both counts to 1 and saves NewHighScore as true, so the shop and high-score icons
  /// show; other screen names change no icon.
  /// </summary>
  public void SetNotificationIconsForThisPage(string screenName, UIBaseScreen screen, bool force=false) {
    int charsCount = 0;
    int upgrsCount = 0;
    int total = 0;
    if(force) {
      charsCount = upgrsCount = 1;
      NewHighScore = true;
    } else {
      charsCount = GetCharacterNotification();
      upgrsCount = GetUpgradesNotification();
    }
    total = charsCount + upgrsCount;
    switch(screenName) {
      case "FrontUI":
        screen.SetNotificationIcons(0, total > 0);
        screen.SetNotificationIcons(1, TaskSetCompleted);
        screen.SetNotificationIcons(2, newHighScore);
        break;
      case "GameoverUI":
        // Slot 0 merges shop and task state: nothing affordable but a completed task set still
        // lights it.
        screen.SetNotificationIcons(0, total > 0 || TaskSetCompleted);
        screen.SetNotificationIcons(1, newHighScore);
        break;
    }
  }

  private void GetSavedNotifications() {
    // Fields are set directly so loading does not write the values back.
    taskSetCompleted = PlayerPrefs.GetInt("TaskSetCompleted", 0) != 0;
    newHighScore = PlayerPrefs.GetInt("NewHighScore", 0) != 0;
  }

  /// <summary>
  /// For each of the first eight character types, a finished collection counts each locked,
  /// affordable custom theme (index j+1, as 0 stands for the character); otherwise the character
  /// itself counts as index 0 when affordable.
  /// </summary>
  private int GetCharacterNotification() {
    int totalCount = 0;
    characterPurchasable.Clear();
    for(int i = 0; i < 8; i++) {
      Characters.CharacterType characterType = (Characters.CharacterType) i;
      if(PlayerInfo.Instance.IsCollectionComplete(characterType)) {
        List<CharacterTheme> customThemes = CharacterThemes.TryGetCustomThemesForChar(characterType);
        if(customThemes == null) {
          continue;
        }
        for(int j = 0; j < customThemes.Count; j++) {
          if(PlayerInfo.Instance.IsThemeUnlockedForCharacter(characterType, j+1)) {
            continue;
          }
          if(CanPurchasable(customThemes[j].unlockType, customThemes[j].price)) {
            totalCount++;
            SetCharacterPurchasable(i, j+1);
          }
        }
      } else {
        Characters.Model m = Characters.characterData[characterType];
        if(CanPurchasable(m.unlockType, m.Price)) {
          totalCount++;
          SetCharacterPurchasable(i, 0);
        }
      }
    }
    return totalCount;
  }

  private bool CanPurchasable(Characters.UnlockType unlockType, int price) {
    // && binds tighter than ||, so price is checked against coins or keys by unlock type; other
    // unlock types never qualify.
    return unlockType == Characters.UnlockType.coins && PlayerInfo.Instance.amountOfCoins >= price ||
        unlockType == Characters.UnlockType.keys && PlayerInfo.Instance.amountOfKeys >= price;
  }

  /// <summary>
  /// Appends j by copying into an array one slot longer, e.g. {0} becomes {0, 2}.
  /// </summary>
  private void SetCharacterPurchasable(int type, int j) {
    int[] values;
    characterPurchasable.TryGetValue(type, out values);
    //not yet in dictionary
    if(values == null) {
      values = new int[]{j};
      characterPurchasable[type] = values;
    } else {
      //add one spot
      int[] newArr = new int[values.Length + 1];
      Array.Copy(values, newArr, values.Length);
      newArr[values.Length] = j;
      characterPurchasable[type] = newArr;
    }
  }

  private int GetUpgradesNotification() {
    int total = 0;
    upgradesPurchasable.Clear();
    for(int i = 0; i < 4; i++) {
      if(IsUpgradePurchasable((PropType) i)) {
        total++;
        upgradesPurchasable.Add(i);
      }
    }
    return total;
  }

  private bool IsUpgradePurchasable(PropType type) {
    Upgrade upgrade = Upgrades.upgrades[type];
    // At tier numberOfTiers-1 nothing is left to buy; otherwise the next tier's price is compared
    // with coins.
    if(PlayerInfo.Instance.GetCurrentTier(type) >= upgrade.numberOfTiers-1) {
      return false;
    }
    return PlayerInfo.Instance.amountOfCoins >= upgrade.getPrice(PlayerInfo.Instance.GetCurrentTier(type) + 1);
  }

  private bool IsHighestscore(int scoreToSubmit) {
    return scoreToSubmit > PlayerInfo.Instance.weeklyHighestScore;
  }

  public void OnNewHighScore(int scoreToSubmit) {
    // Also clears the flag: 900 against a weekly best of 1000 sets it false.
    NewHighScore = IsHighestscore(scoreToSubmit);
  }

  private void OnTaskSetCompleted() {
    TaskSetCompleted = true;
  }
}
