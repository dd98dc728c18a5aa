// Stand-in for Android.Content.Res.Resources (Mono.Android): the app's strings, colours and other values.
using System;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }

        public virtual string GetString(int id)
        {
            return ResourceTable.Value(id);
        }
    }
}
