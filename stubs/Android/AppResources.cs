// Stand-in for Android's resource system and layout inflater: the app's Resource class (named by its
// [assembly: ResourceDesigner(..., IsApplication = true)]) maps ids to names, and the files under Resources/
// beside the app assembly hold the layouts (layout/<name>.xml), colours (values/colors.xml) and menus
// (menu/<name>.xml). Layout tags are framework widgets by simple name, or other views by their full C# name
// or their [Register] Java name, matched without regard to case.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android
{
    internal static class AppResources
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static readonly object Gate = new object();
        private static readonly Dictionary<string, Type> Tags = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, (Dictionary<int, string> Names, Dictionary<string, int> Values)> Kinds =
            new Dictionary<string, (Dictionary<int, string>, Dictionary<string, int>)>();
        private static Assembly _app;
        private static Type _resource;
        private static Dictionary<string, string> _colors;

        /// <summary>The app assembly: the loaded one whose ResourceDesigner attribute says IsApplication.</summary>
        public static Assembly App
        {
            get
            {
                lock (Gate)
                {
                    if (_app == null)
                    {
                        foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                        {
                            var designer = assembly.IsDynamic ? null : assembly.GetCustomAttribute<ResourceDesignerAttribute>();
                            if (designer != null && designer.IsApplication)
                            {
                                _resource = assembly.GetType(designer.FullName, true);
                                _app = assembly;
                            }
                        }
                        if (_app == null)
                        {
                            throw new InvalidOperationException("No app assembly with [assembly: ResourceDesigner(..., IsApplication = true)] is loaded.");
                        }
                    }
                    return _app;
                }
            }
        }

        private static string Folder => Path.Combine(Path.GetDirectoryName(App.Location), "Resources");

        /// <summary>The name of a Resource constant of the kind (Layout, Id, Color, ...), or its hex value.</summary>
        public static string Name(string kind, int value) => Kind(kind).Names.TryGetValue(value, out var name) ? name : "0x" + value.ToString("x8");

        public static bool TryValue(string kind, string name, out int value) => Kind(kind).Values.TryGetValue(name, out value);

        private static (Dictionary<int, string> Names, Dictionary<string, int> Values) Kind(string kind)
        {
            var app = App;
            lock (Gate)
            {
                if (!Kinds.TryGetValue(kind, out var maps))
                {
                    maps = (new Dictionary<int, string>(), new Dictionary<string, int>());
                    var fields = _resource.GetNestedType(kind)?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo[0];
                    foreach (var field in fields.Where(f => f.FieldType == typeof(int)))
                    {
                        var value = (int)field.GetValue(null);
                        maps.Names[value] = field.Name;
                        maps.Values[field.Name] = value;
                    }
                    Kinds[kind] = maps;
                }
                return maps;
            }
        }

        /// <summary>An attribute of the manifest element of Properties/AndroidManifest.xml (package, versionName).</summary>
        public static string Manifest(string attribute)
        {
            var path = Path.Combine(Path.GetDirectoryName(App.Location), "Properties", "AndroidManifest.xml");
            var root = XDocument.Load(path).Root;
            return (string)root.Attribute(attribute) ?? (string)root.Attribute(AndroidNs + attribute);
        }

        /// <summary>The ARGB value of a colour of Resources/values/colors.xml, by its Resource.Color id.</summary>
        public static int Color(int id)
        {
            switch (id)
            {
                case Resource.Color.White:
                    return unchecked((int)0xFFFFFFFF);
                case Resource.Color.Transparent:
                    return 0;
            }
            return ColorValue(Name("Color", id));
        }

        private static int ColorValue(string name)
        {
            lock (Gate)
            {
                _colors = _colors ?? XDocument.Load(Path.Combine(Folder, "values", "colors.xml")).Root.Elements("color")
                    .ToDictionary(c => (string)c.Attribute("name"), c => c.Value.Trim());
            }
            if (!_colors.TryGetValue(name, out var value))
            {
                throw new InvalidOperationException($"Colour '{name}' is not in Resources/values/colors.xml");
            }
            return value.StartsWith("@color/") ? ColorValue(value.Substring(7)) : Graphics.Color.ParseColor(value).ToArgb();
        }

        /// <summary>The items (id, title) of Resources/menu/&lt;name&gt;.xml.</summary>
        public static IEnumerable<(int Id, string Title)> MenuItems(int menuId)
        {
            var document = Load("menu", Name("Menu", menuId));
            return document.Root.Elements("item").Select(i => (IdOf(i), (string)i.Attribute(AndroidNs + "title"))).ToList();
        }

        /// <summary>Builds the view tree of Resources/layout/&lt;name&gt;.xml; a &lt;merge&gt; root adds its children to root.</summary>
        public static View Inflate(Context context, int layoutId, ViewGroup root, bool attachToRoot)
        {
            var name = Name("Layout", layoutId);
            var element = Load("layout", name).Root;
            try
            {
                if (element.Name.LocalName == "merge")
                {
                    if (root == null || !attachToRoot)
                    {
                        throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                    }
                    AddChildren(context, element, root);
                    return root;
                }
                var view = Create(context, element);
                if (root != null && attachToRoot)
                {
                    root.AddView(view);
                    return root;
                }
                if (root != null)
                {
                    // As Android does, a view inflated for a parent gets layout params for it (sizes are not read).
                    view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                }
                return view;
            }
            catch (Exception e) when (!(e is InflateException))
            {
                throw new InflateException($"layout/{name}.xml: {e.Message}", e);
            }
        }

        private static XDocument Load(string folder, string name)
        {
            var path = Path.Combine(Folder, folder, name + ".xml");
            if (!File.Exists(path))
            {
                throw new FileNotFoundException($"No resource file {folder}/{name}.xml", path);
            }
            return XDocument.Load(path);
        }

        private static View Create(Context context, XElement element)
        {
            var type = Resolve(element.Name.LocalName);
            // Android's inflater hands the view constructor the element's attributes, but this set
            // is empty, so views see none of them. Only id, visibility, enabled, text and hint are
            // applied, below.
            var attrs = new AttributeSet();
            // A view with only a (Context) constructor is still built here. Android's
            // LayoutInflater uses only the (Context, IAttributeSet) constructor and fails without
            // it.
            var withAttrs = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
            var plain = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Context) }, null);
            if (withAttrs == null && plain == null)
            {
                throw new InvalidOperationException($"{type.FullName} has no (Context, IAttributeSet) or (Context) constructor");
            }
            View view;
            try
            {
                view = (View)(withAttrs != null ? withAttrs.Invoke(new object[] { context, attrs }) : plain.Invoke(new object[] { context }));
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            var id = IdOf(element);
            if (id != 0)
            {
                view.Id = id;
            }
            switch ((string)element.Attribute(AndroidNs + "visibility"))
            {
                case "invisible":
                    view.Visibility = ViewStates.Invisible;
                    break;
                case "gone":
                    view.Visibility = ViewStates.Gone;
                    break;
            }
            if ((string)element.Attribute(AndroidNs + "enabled") == "false")
            {
                view.Enabled = false;
            }
            var text = (string)element.Attribute(AndroidNs + "text");
            var hint = (string)element.Attribute(AndroidNs + "hint");
            if (view is TextView textView)
            {
                if (text != null)
                {
                    textView.Text = text;
                }
                textView.Hint = hint ?? textView.Hint;
            }
            else if (hint != null && view is Android.Support.Design.Widget.TextInputLayout input)
            {
                input.Hint = hint;
            }
            if (element.HasElements)
            {
                AddChildren(context, element, view as ViewGroup ?? throw new InvalidOperationException($"<{element.Name.LocalName}> is not a ViewGroup and cannot hold views"));
            }
            return view;
        }

        private static void AddChildren(Context context, XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                var view = Create(context, child);
                // Children get the parent's default layout params here. Android instead builds
                // them from the element's layout_width, layout_height and other layout attributes.
                view.LayoutParameters = view.LayoutParameters ?? parent.GenerateDefaultLayoutParams();
                parent.AddView(view);
            }
        }

        private static int IdOf(XElement element)
        {
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id == null)
            {
                return 0;
            }
            var name = id.Substring(id.IndexOf('/') + 1);
            if (id.StartsWith("@android:id/"))
            {
                // Of the framework's @android:id values, only text1 is known here. Android
                // resolves any of them.
                return name == "text1" ? Resource.Id.Text1 : throw new InvalidOperationException($"Unknown id {id}");
            }
            return TryValue("Id", name, out var value) ? value : throw new InvalidOperationException($"{id}: no Resource.Id.{name}");
        }

        /// <summary>A simple tag is a framework widget; a dotted one is matched against full C# and Java names.</summary>
        private static Type Resolve(string tag)
        {
            var framework = typeof(View).Assembly;
            if (!tag.Contains('.'))
            {
                return framework.GetType("Android.Widget." + tag) ?? framework.GetType("Android.Views." + tag)
                    ?? throw new InvalidOperationException($"Unknown view tag <{tag}>");
            }
            // Dotted tags are matched here without regard to case, while Android loads a view
            // class only by its exact name.
            lock (Gate)
            {
                if (!Tags.TryGetValue(tag, out var type))
                {
                    var name = framework.GetName().Name;
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && (a == framework || a.GetReferencedAssemblies().Any(r => r.Name == name))))
                    {
                        foreach (var candidate in Types(assembly).Where(t => t != null && typeof(View).IsAssignableFrom(t)))
                        {
                            Tags[candidate.FullName.Replace('+', '.')] = candidate;
                            var register = candidate.GetCustomAttribute<RegisterAttribute>(false);
                            if (register != null)
                            {
                                Tags[register.Name.Replace('/', '.').Replace('$', '.')] = candidate;
                            }
                        }
                    }
                    if (!Tags.TryGetValue(tag, out type))
                    {
                        throw new InvalidOperationException($"Unknown view tag <{tag}>");
                    }
                }
                return type;
            }
        }

        private static IEnumerable<Type> Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types;
            }
        }

        /// <summary>Handed to a view's (Context, IAttributeSet) constructor; no view reads the element's attributes from it.</summary>
        private sealed class AttributeSet : Java.Lang.Object, IAttributeSet
        {
        }
    }
}

namespace Android.Views
{
    public class InflateException : Exception
    {
        public InflateException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
