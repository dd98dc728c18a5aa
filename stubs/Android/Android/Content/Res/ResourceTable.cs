// Stand-in for Android's resource table (what aapt compiles into the APK): maps the app's generated `Resource`
// ids to their names and reads the app's Resources/ folder (layouts, menus, values) copied beside the assemblies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    internal static class ResourceTable
    {
        private static Dictionary<int, Tuple<string, string>> names;
        private static Dictionary<string, int> ids;
        private static Dictionary<string, string> values;

        public static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"); }
        }

        private static void Load()
        {
            if (names != null)
            {
                return;
            }
            var byId = new Dictionary<int, Tuple<string, string>>();
            var byName = new Dictionary<string, int>();
            var resource = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .Select(a => a.GetType("EvteLix.Resource", false))
                .FirstOrDefault(t => t != null);
            if (resource != null)
            {
                foreach (var nested in resource.GetNestedTypes())
                {
                    string type = nested.Name.ToLowerInvariant();
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        int id = (int)field.GetValue(null);
                        byId[id] = Tuple.Create(type, field.Name);
                        byName[type + "/" + field.Name] = id;
                    }
                }
            }
            var byValue = new Dictionary<string, string>();
            string valuesFolder = Path.Combine(Folder, "values");
            if (Directory.Exists(valuesFolder))
            {
                foreach (var file in Directory.GetFiles(valuesFolder, "*.xml"))
                {
                    foreach (var element in XDocument.Load(file).Root.Elements())
                    {
                        byValue[element.Name.LocalName + "/" + (string)element.Attribute("name")] = element.Value;
                    }
                }
            }
            values = byValue;
            ids = byName;
            names = byId;
        }

        /// <summary>The type ("layout", "id", "string", ...) and name of a resource id, or null.</summary>
        public static Tuple<string, string> Name(int id)
        {
            Load();
            Tuple<string, string> name;
            return names.TryGetValue(id, out name) ? name : null;
        }

        /// <summary>The id of type/name ("id", "btnSave"), or 0 when the app has none.</summary>
        public static int Id(string type, string name)
        {
            Load();
            int id;
            return ids.TryGetValue(type + "/" + name, out id) ? id : 0;
        }

        /// <summary>A value of res/values (string, color, ...) by its id.</summary>
        public static string Value(int id)
        {
            var name = Name(id);
            if (name == null)
            {
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            }
            string value;
            if (!values.TryGetValue(name.Item1 + "/" + name.Item2, out value))
            {
                throw new Resources.NotFoundException(name.Item1 + "/" + name.Item2);
            }
            return value;
        }

        /// <summary>The XML file of a layout or menu id (Resources/layout/x.xml, Resources/menu/x.xml).</summary>
        public static string File(int id)
        {
            var name = Name(id);
            if (name == null)
            {
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            }
            return Path.Combine(Folder, name.Item1, name.Item2 + ".xml");
        }
    }
}
