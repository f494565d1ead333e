using UniRx;
using Big;

public class PlayerData {

    public static PlayerData Instance = new PlayerData();

    public ReactiveProperty<int> LifetimeChunk = new ReactiveProperty<int>(0);

    public ReactiveProperty<int> Gems = new ReactiveProperty<int>(0);

    public ReactiveProperty<BigDouble> Coins = new ReactiveProperty<BigDouble>(0);

    // How many of each booster the player owns, by BoosterEnum.
    public int[] Boosters = new int[7];
}
