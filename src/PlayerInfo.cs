/*
 * Holds the single shared player's currencies, weekly best score, owned characters with their
 * themes, and upgrade tiers; missing entries read as not owned or tier zero.
 */
using System.Collections.Generic;

public class PlayerInfo {
  public static PlayerInfo Instance = new PlayerInfo();
  public int amountOfCoins;
  public int amountOfKeys;
  public int weeklyHighestScore;
  // Per character, its unlocked theme indices; 0 is the character itself.
  public Dictionary<Characters.CharacterType, List<int>> unlockedThemes = new Dictionary<Characters.CharacterType, List<int>> {
    { (Characters.CharacterType) 0, new List<int> { 0 } }
  };
  /// <summary>
  /// Props start with no entry, which GetCurrentTier reads as tier 0.
  /// </summary>
  public Dictionary<PropType, int> currentTiers = new Dictionary<PropType, int>();

  /// <summary>
  /// Only theme 0, the character itself, is checked.
  /// </summary>
  public bool IsCollectionComplete(Characters.CharacterType type) {
    return IsThemeUnlockedForCharacter(type, 0);
  }

  public bool IsThemeUnlockedForCharacter(Characters.CharacterType type, int theme) {
    List<int> themes;
    return unlockedThemes.TryGetValue(type, out themes) && themes.Contains(theme);
  }

  public int GetCurrentTier(PropType type) {
    int tier;
    currentTiers.TryGetValue(type, out tier);
    return tier;
  }
}
