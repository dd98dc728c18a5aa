// Stand-in for Android.App.PendingIntentFlags (Mono.Android).
namespace Android.App
{
    /// <summary>
    /// Empty here; Android defines flag values.
    /// </summary>
    [System.Flags]
    public enum PendingIntentFlags
    {
    }
}
