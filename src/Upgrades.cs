/*
 * Gives each power-up its price ladder, each paid tier twice the last.
 */
using System.Collections.Generic;

public enum PropType { magnet, jetpack, shield, doubleCoins }

public class Upgrade {
  public int numberOfTiers;
  // prices[i] is the price of tier i+1.
  int[] prices;

  public Upgrade(params int[] prices) {
    this.prices = prices;
    // Tier 0 costs nothing, so four prices make five tiers, 0 to 4.
    numberOfTiers = prices.Length + 1;
  }

  /// <summary>
  /// Tier 0, or one past the last, is out of range and throws.
  /// </summary>
  public int getPrice(int tier) {
    return prices[tier - 1];
  }
}

public static class Upgrades {
  public static Dictionary<PropType, Upgrade> upgrades = new Dictionary<PropType, Upgrade> {
    { PropType.magnet, new Upgrade(500, 1000, 2000, 4000) },
    { PropType.jetpack, new Upgrade(1500, 3000, 6000, 12000) },
    { PropType.shield, new Upgrade(2000, 4000, 8000, 16000) },
    { PropType.doubleCoins, new Upgrade(2500, 5000, 10000, 20000) }
  };
}
