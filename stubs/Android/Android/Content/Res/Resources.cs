// Stand-in for Android.Content.Res.Resources (Mono.Android): the app's strings, colours and other values.
using System;
using Android.Util;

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

        public virtual DisplayMetrics DisplayMetrics
        {
            get
            {
                var metrics = new DisplayMetrics();
                new Android.Views.Display().GetMetrics(metrics);
                return metrics;
            }
        }

        public virtual string GetString(int id)
        {
            // Raw XML text: escapes such as \' stay, which aapt resolves on Android.
            return ResourceTable.Value(id);
        }

        public virtual string GetText(int id)
        {
            return ResourceTable.Value(id);
        }
    }
}
