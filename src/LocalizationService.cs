/*
 * Serves display text by key from a fixed English table that holds only the three coin packs'
 * titles and descriptions.
 */
using System.Collections.Generic;

public class LocalizationService : PersistentSingleton<LocalizationService> {

    private Dictionary<string, string> texts = new Dictionary<string, string> {
        { "GemBooster.Title.CoinPack01", "Pouch of Coins" },
        { "GemBooster.Desc.CoinPack01", "A pouch of coins." },
        { "GemBooster.Title.CoinPack02", "Chest of Coins" },
        { "GemBooster.Desc.CoinPack02", "A chest full of coins." },
        { "GemBooster.Title.CoinPack03", "Vault of Coins" },
        { "GemBooster.Desc.CoinPack03", "A vault of coins." }
    };

    public string Text(string key) {
        // The dictionary indexer throws KeyNotFoundException for any other key.
        return texts[key];
    }
}
