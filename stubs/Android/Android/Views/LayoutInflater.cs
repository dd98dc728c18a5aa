// Stand-in for Android.Views.LayoutInflater (Mono.Android): builds view trees from the app's Resources/layout XML files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly string[] SimpleNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();

        private readonly Context context;

        private LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var element = XDocument.Load(ResourceTable.File(resource)).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                {
                    throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                }
                InflateChildren(element, root);
                return root;
            }
            var view = CreateView(element);
            // Params are always match-parent by wrap-content margin params, whatever layout_width
            // and layout_height say; Android builds them from those attributes through the root.
            var layoutParams = new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            InflateChildren(element, view as ViewGroup);
            if (root != null && attachToRoot)
            {
                root.AddView(view, -1, layoutParams);
                return root;
            }
            if (root != null)
            {
                view.LayoutParameters = layoutParams;
            }
            return view;
        }

        private void InflateChildren(XElement element, ViewGroup parent)
        {
            foreach (var childElement in element.Elements())
            {
                string name = childElement.Name.LocalName;
                // <requestFocus/> is dropped here, where Android gives the parent view focus.
                if (name == "requestFocus")
                {
                    continue;
                }
                if (parent == null)
                {
                    throw new InvalidOperationException("Error inflating " + element.Name.LocalName + ": it has children but is no ViewGroup");
                }
                if (name == "include")
                {
                    // Only id and visibility on <include> are applied here; Android also applies
                    // the include's layout_* attributes to the included root.
                    var attributes = new XmlAttributeSet(childElement);
                    string layout = attributes.Get("layout") ?? "";
                    int layoutId = ResourceTable.Id("layout", layout.Substring(layout.IndexOf('/') + 1));
                    int count = parent.Children.Count;
                    Inflate(layoutId, parent, true);
                    if (parent.Children.Count == count + 1)
                    {
                        var included = parent.Children[count];
                        int? id = attributes.GetId("id");
                        if (id != null)
                        {
                            included.Id = id.Value;
                        }
                        string visibility = attributes.Get("visibility");
                        if (visibility != null)
                        {
                            included.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                        }
                    }
                    continue;
                }
                var child = CreateView(childElement);
                InflateChildren(childElement, child as ViewGroup);
                parent.AddView(child, -1, new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
            }
        }

        private View CreateView(XElement element)
        {
            string name = element.Name.LocalName;
            if (name == "view")
            {
                name = (string)element.Attribute("class");
            }
            var type = FindType(name);
            var attrs = new XmlAttributeSet(element);
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                if (withAttrs != null)
                {
                    return (View)withAttrs.Invoke(new object[] { context, attrs });
                }
                // Falling back to a Context-only constructor is this stub's own; Android requires
                // the (Context, AttributeSet) constructor.
                var plain = type.GetConstructor(new[] { typeof(Context) });
                if (plain == null)
                {
                    throw new InvalidOperationException("Error inflating class " + name + ": no constructor (Context, IAttributeSet)");
                }
                return (View)plain.Invoke(new object[] { context });
            }
            catch (TargetInvocationException e)
            {
                // Failures surface as InvalidOperationException here rather than Android's
                // InflateException.
                throw new InvalidOperationException("Error inflating class " + name, e.InnerException);
            }
        }

        private static Type FindType(string name)
        {
            lock (Types)
            {
                Type type;
                if (Types.TryGetValue(name, out type))
                {
                    return type;
                }
                var own = typeof(LayoutInflater).Assembly;
                if (name.IndexOf('.') < 0)
                {
                    type = SimpleNamespaces.Select(ns => own.GetType(ns + name, false)).FirstOrDefault(t => t != null);
                }
                else if (name.StartsWith("android.", StringComparison.Ordinal))
                {
                    var segments = name.Split('.');
                    for (int i = 0; i < segments.Length - 1; i++)
                    {
                        segments[i] = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(segments[i]);
                    }
                    type = own.GetType(string.Join(".", segments), false);
                }
                else
                {
                    var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToList();
                    type = assemblies.Select(a => a.GetType(name, false)).FirstOrDefault(t => t != null)
                        ?? assemblies.Select(a => a.GetType(name, false, true)).FirstOrDefault(t => t != null);
                }
                if (type == null || !typeof(View).IsAssignableFrom(type))
                {
                    throw new InvalidOperationException("Error inflating class " + name + ": class not found");
                }
                Types[name] = type;
                return type;
            }
        }
    }
}
