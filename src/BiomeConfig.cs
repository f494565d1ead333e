/*
 * One biome's settings: a single big-number BlockReward, chosen by chunk in EconomyHelpers.
 */
using Big;

public class BiomeConfig {

    public BigDouble BlockReward;
}
