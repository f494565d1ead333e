/*
 * Writes the player's gems, coins, lifetime chunk and owned boosters to SavePath as JSON,
 * overwriting the file on every call; coins go in as BigDouble's string, e.g. "60000".
 */
using System.IO;
using System.Text.Json;

public class MainSaver : PersistentSingleton<MainSaver> {

    public string SavePath = "save.json";

    public void PleaseSave(string reason, bool now) {
        var player = PlayerData.Instance;
        File.WriteAllText(SavePath, JsonSerializer.Serialize(new {
            Gems = player.Gems.Value,
            Coins = player.Coins.Value.ToString(),
            LifetimeChunk = player.LifetimeChunk.Value,
            player.Boosters
        }));
    }
}
