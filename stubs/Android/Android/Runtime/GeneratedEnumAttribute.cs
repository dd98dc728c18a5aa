// Stand-in for Android.Runtime.GeneratedEnumAttribute (Mono.Android): marks a parameter whose enum came from a Java int.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
