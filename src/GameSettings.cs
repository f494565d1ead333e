/// <summary>
/// Shared tuning numbers. ShopTests expects a coin pack's reward to be block reward × multiplier,
/// raised to at least its minimum: with block reward 100, the medium pack's 100 × 300 = 30000
/// becomes 60000. BoosterPrices holds one price per BoosterEnum value.
/// </summary>
public class GameSettings : PersistentSingleton<GameSettings> {

    public int GemToGoldSmallPrice = 10;
    public int GemToGoldMediumPrice = 50;
    public int GemToGoldLargePrice = 200;

    public int GemToGoldSmallMultiplier = 50;
    public int GemToGoldMediumMultiplier = 300;
    public int GemToGoldLargeMultiplier = 5000;

    public double GemToGoldSmallMinReward = 10000;
    public double GemToGoldMediumMinReward = 60000;
    public double GemToGoldLargeMinReward = 250000;

    // Past the last biome, the last one goes on.
    public int ChunksPerBiome = 10;
    public BiomeConfig[] Biomes = {
        new BiomeConfig { BlockReward = 100 },
        new BiomeConfig { BlockReward = 2500 },
        new BiomeConfig { BlockReward = 80000 }
    };

    // By BoosterEnum.
    public int[] BoosterPrices = { 50, 50, 80, 30, 40, 60, 40 };
}
