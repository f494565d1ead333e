/// <summary>
/// The explicit values index PlayerData.Boosters and GameSettings.BoosterPrices, so their order
/// matters.
/// </summary>
public enum BoosterEnum {
    DamageMultiplier = 0,
    GoldMultiplier = 1,
    ShardMultiplier = 2,
    DailyDoubleBoost = 3,
    KeyDropChance = 4,
    HammerDuration = 5,
    BerryDropChance = 6
}
