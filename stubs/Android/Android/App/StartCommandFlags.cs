// Stand-in for Android.App.StartCommandFlags (Mono.Android): how a start command is delivered (0: a plain start).
namespace Android.App
{
    /// <summary>
    /// Empty here; Android defines flag values.
    /// </summary>
    [System.Flags]
    public enum StartCommandFlags
    {
    }
}
