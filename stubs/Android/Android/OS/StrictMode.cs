// Stand-in for Android.OS.StrictMode (Mono.Android): the VM policy the app sets (an empty policy checks nothing).
namespace Android.OS
{
    public sealed class StrictMode : Java.Lang.Object
    {
        internal static VmPolicy Policy { get; private set; }

        public static void SetVmPolicy(VmPolicy policy)
        {
            Policy = policy;
        }

        public sealed class VmPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public VmPolicy Build()
                {
                    return new VmPolicy();
                }
            }
        }
    }
}
