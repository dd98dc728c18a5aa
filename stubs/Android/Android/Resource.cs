// Stand-in for Android.Resource (Mono.Android): the framework's own resource ids (android.R) the app names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 0x0102002c;
        }

        public sealed class Layout
        {
            public const int SimpleDropDownItem1Line = 0x0109000a;
        }
    }
}
