// For what lives across scenes; with no scene loads here, a Singleton.
public class PersistentSingleton<T> : Singleton<T> where T : class, new() {
}
