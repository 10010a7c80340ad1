/*
 * Names the eight characters and the two unlock currencies, and maps every character to the
 * currency and price that unlock it.
 */
using System.Collections.Generic;

public class Characters {
  public enum CharacterType { runner, skater, painter, drummer, surfer, climber, juggler, pilot }
  public enum UnlockType { coins, keys }

  public class Model {
    public UnlockType unlockType;
    public int Price;

    public Model(UnlockType unlockType, int price) {
      this.unlockType = unlockType;
      Price = price;
    }
  }

  /// <summary>
  /// Each price is in its own model's currency, so the juggler's 60 and the pilot's 90 are keys
  /// while the rest are coins.
  /// </summary>
  public static Dictionary<CharacterType, Model> characterData = new Dictionary<CharacterType, Model> {
    { CharacterType.runner, new Model(UnlockType.coins, 5000) },
    { CharacterType.skater, new Model(UnlockType.coins, 5000) },
    { CharacterType.painter, new Model(UnlockType.coins, 12000) },
    { CharacterType.drummer, new Model(UnlockType.coins, 20000) },
    { CharacterType.surfer, new Model(UnlockType.coins, 35000) },
    { CharacterType.climber, new Model(UnlockType.coins, 50000) },
    { CharacterType.juggler, new Model(UnlockType.keys, 60) },
    { CharacterType.pilot, new Model(UnlockType.keys, 90) }
  };
}
