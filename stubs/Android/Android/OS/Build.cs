// Stand-in for Android.OS.Build (Mono.Android): the device's model and Android version (Android 9, API 28).
namespace Android.OS
{
    public class Build : Java.Lang.Object
    {
        public static string Model
        {
            // Always this fixed name, not a real device's model.
            get { return "EvteLix stand-in device"; }
        }

        public class VERSION : Java.Lang.Object
        {
            public static BuildVersionCodes SdkInt
            {
                get { return (BuildVersionCodes)28; }
            }

            public static string Sdk
            {
                get { return "28"; }
            }

            public static string Release
            {
                get { return "9"; }
            }
        }
    }
}
