// Stand-in for Java.Lang.Class (Mono.Android): the Java class of a bound .NET type.
using System;

namespace Java.Lang
{
    public sealed class Class : Object
    {
        internal Type Type { get; private set; }

        private Class(Type type)
        {
            Type = type;
        }

        public static Class FromType(Type type)
        {
            return new Class(type);
        }
    }
}
