/*
 * Holds the latest gem shortfall as a bindable property; creating the runner registers it with
 * PropertyManager as a root context.
 */
using UniRx;

[PropertyClass]
public class NotEnoughGemsRunner : Singleton<NotEnoughGemsRunner> {

    [PropertyInt]
    public ReactiveProperty<int> GemsMissing = new ReactiveProperty<int>(0);

    public NotEnoughGemsRunner() {
        Singleton<PropertyManager>.Instance.AddRootContext(this);
    }

    public void NotEnoughGems(int gemsMissing) {
        GemsMissing.Value = gemsMissing;
    }
}
