/*
 * Picks a chunk's biome as chunk / ChunksPerBiome, capped at the last; with 10 per biome, chunk 12
 * gives Biomes[1].
 */
using System;

public class EconomyHelpers : Singleton<EconomyHelpers> {

    public BiomeConfig GetBiomeConfig(int chunk) {
        var settings = PersistentSingleton<GameSettings>.Instance;
        return settings.Biomes[Math.Min(chunk / settings.ChunksPerBiome, settings.Biomes.Length - 1)];
    }
}
