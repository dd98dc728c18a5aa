// Stand-in for Android.Text.Util.MatchOptions (Mono.Android): what Linkify looks for.
using System;

namespace Android.Text.Util
{
    [Flags]
    public enum MatchOptions
    {
        PhoneNumbers = 4
    }
}
