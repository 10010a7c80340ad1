/*
 * Lists the extra themes that can be bought per character, each with its currency and price; only
 * the runner has any.
 */
using System.Collections.Generic;

public class CharacterTheme {
  public Characters.UnlockType unlockType;
  public int price;

  public CharacterTheme(Characters.UnlockType unlockType, int price) {
    this.unlockType = unlockType;
    this.price = price;
  }
}

public static class CharacterThemes {
  static Dictionary<Characters.CharacterType, List<CharacterTheme>> customThemes = new Dictionary<Characters.CharacterType, List<CharacterTheme>> {
    { Characters.CharacterType.runner, new List<CharacterTheme> { new CharacterTheme(Characters.UnlockType.coins, 3000), new CharacterTheme(Characters.UnlockType.keys, 30) } }
  };

  /// <summary>
  /// Null, not an empty list, when a character has no themes. The tests treat entry i as theme i+1.
  /// </summary>
  public static List<CharacterTheme> TryGetCustomThemesForChar(Characters.CharacterType type) {
    List<CharacterTheme> themes;
    customThemes.TryGetValue(type, out themes);
    return themes;
  }
}
