// Stand-in for Android's parsed layout attributes (XmlPullParser as an AttributeSet): the android:* attributes of one element.
using System.Linq;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Util
{
    internal class XmlAttributeSet : IAttributeSet
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly XElement element;

        public XmlAttributeSet(XElement element)
        {
            this.element = element;
        }

        /// <summary>The raw value of android:NAME (or of an unprefixed/app: NAME), or null.</summary>
        public string Get(string name)
        {
            var attribute = element.Attribute(AndroidNs + name)
                ?? element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
            return attribute?.Value;
        }

        /// <summary>A text value: "@string/x" is the app's string, anything else literal.</summary>
        public string GetText(string name)
        {
            string value = Get(name);
            if (value != null && value.StartsWith("@string/"))
            {
                int id = ResourceTable.Id("string", value.Substring("@string/".Length));
                return id == 0 ? value : ResourceTable.Value(id);
            }
            return value;
        }

        public bool GetBool(string name, bool defaultValue)
        {
            string value = Get(name);
            return value == null ? defaultValue : value == "true";
        }

        public int GetInt(string name, int defaultValue)
        {
            int value;
            return int.TryParse(Get(name), out value) ? value : defaultValue;
        }

        /// <summary>An id reference: "@+id/x" or "@id/x" is the app's id, "@android:id/x" the framework's.</summary>
        public int? GetId(string name)
        {
            return ResolveId(Get(name));
        }

        public static int? ResolveId(string value)
        {
            if (value == null)
            {
                return null;
            }
            int slash = value.IndexOf('/');
            if (slash < 0)
            {
                return null;
            }
            string idName = value.Substring(slash + 1);
            if (value.StartsWith("@android:"))
            {
                return FrameworkId(idName);
            }
            int id = ResourceTable.Id("id", idName);
            return id == 0 ? (int?)null : id;
        }

        private static readonly string[] FrameworkIds = { "text1", "text2", "title", "icon", "list", "empty", "content", "home" };

        /// <summary>The framework's ids (android.R.id) the layouts name: fixed numbers in the framework's range.</summary>
        public static int FrameworkId(string idName)
        {
            if (idName == "home")
            {
                return Android.Resource.Id.Home;
            }
            int index = System.Array.IndexOf(FrameworkIds, idName);
            return index < 0 ? 0 : 0x01020100 + index;
        }

        /// <summary>The name of a framework id ("android:text1"), or null.</summary>
        public static string FrameworkName(int id)
        {
            if (id == Android.Resource.Id.Home)
            {
                return "android:home";
            }
            int index = id - 0x01020100;
            return index >= 0 && index < FrameworkIds.Length ? "android:" + FrameworkIds[index] : null;
        }
    }
}
