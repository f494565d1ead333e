/*
 * Changes the player's gems and coins; RemoveGems logs each spend through Debug.Log, and callers
 * check the balance first, as BoosterRunner does.
 */
using UnityEngine;
using Big;

public class FundRunner : Singleton<FundRunner> {

    public void RemoveGems(int amount, string reason, string category) {
        PlayerData.Instance.Gems.Value -= amount;
        Debug.Log("Spent " + amount + " gems on " + reason + " (" + category + ")");
    }

    public void AddCoins(BigDouble amount) {
        PlayerData.Instance.Coins.Value += amount;
    }
}
