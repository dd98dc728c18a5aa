// Stand-in for Java.Lang.JavaSystem (java.lang.System, Mono.Android): Exit ends the app's process on the device.
namespace Java.Lang
{
    public static class JavaSystem
    {
        public static void Exit(int status)
        {
            StandIn.Device.Exit(status);
        }
    }
}
