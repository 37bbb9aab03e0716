// Stand-in for the Android-only libraries the app uses: CheeseBind (binds [BindView] fields and properties by
// FindViewById and hooks [OnClick]/[OnCheckedChange] methods to the views' events), Glide (records what is
// loaded on the image view, or hands it to a target), ShapeImageView (rounded image views), and
// Plugin.CurrentActivity (tracks the activity created or resumed last, once initialised).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace CheeseBind
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class BindViewAttribute : Attribute
    {
        public BindViewAttribute(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OnClickAttribute : Attribute
    {
        public OnClickAttribute(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OnCheckedChangeAttribute : Attribute
    {
        public OnCheckedChangeAttribute(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }

    public static class Cheeseknife
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly ConditionalWeakTable<object, List<Action>> Unhooks = new ConditionalWeakTable<object, List<Action>>();

        /// <summary>Binds an activity, dialog or view from its own views.</summary>
        public static void Bind(object target)
        {
            switch (target)
            {
                case Activity activity:
                    Bind(target, activity.FindViewById);
                    break;
                case Dialog dialog:
                    Bind(target, dialog.FindViewById);
                    break;
                case View view:
                    Bind(target, view.FindViewById);
                    break;
                default:
                    throw new ArgumentException($"Cheeseknife cannot find views for a {target.GetType().FullName}");
            }
        }

        public static void Bind(object target, View view) => Bind(target, view.FindViewById);

        /// <summary>Clears the bound members and unhooks the bound methods.</summary>
        public static void Reset(object target)
        {
            foreach (var type in Hierarchy(target))
            {
                foreach (var field in type.GetFields(Members).Where(f => f.IsDefined(typeof(BindViewAttribute))))
                {
                    field.SetValue(target, null);
                }
                foreach (var property in type.GetProperties(Members).Where(p => p.IsDefined(typeof(BindViewAttribute))))
                {
                    property.SetValue(target, null);
                }
            }
            if (Unhooks.TryGetValue(target, out var unhooks))
            {
                unhooks.ForEach(u => u());
                Unhooks.Remove(target);
            }
        }

        private static void Bind(object target, Func<int, View> find)
        {
            var unhooks = Unhooks.GetOrCreateValue(target);
            foreach (var type in Hierarchy(target))
            {
                foreach (var field in type.GetFields(Members))
                {
                    var bind = field.GetCustomAttribute<BindViewAttribute>();
                    if (bind != null)
                    {
                        field.SetValue(target, View(find, bind.Id, field.FieldType, type, field.Name));
                    }
                }
                foreach (var property in type.GetProperties(Members))
                {
                    var bind = property.GetCustomAttribute<BindViewAttribute>();
                    if (bind != null)
                    {
                        property.SetValue(target, View(find, bind.Id, property.PropertyType, type, property.Name));
                    }
                }
                foreach (var method in type.GetMethods(Members))
                {
                    var click = method.GetCustomAttribute<OnClickAttribute>();
                    if (click != null)
                    {
                        var view = View(find, click.Id, typeof(View), type, method.Name);
                        var handler = Handler<EventHandler>(target, method);
                        view.Click += handler;
                        unhooks.Add(() => view.Click -= handler);
                    }
                    var checkedChange = method.GetCustomAttribute<OnCheckedChangeAttribute>();
                    if (checkedChange != null)
                    {
                        var view = (CompoundButton)View(find, checkedChange.Id, typeof(CompoundButton), type, method.Name);
                        var handler = Handler<EventHandler<CompoundButton.CheckedChangeEventArgs>>(target, method);
                        view.CheckedChange += handler;
                        unhooks.Add(() => view.CheckedChange -= handler);
                    }
                }
            }
        }

        private static IEnumerable<Type> Hierarchy(object target)
        {
            for (var type = target.GetType(); type != null && type.Assembly != typeof(View).Assembly; type = type.BaseType)
            {
                yield return type;
            }
        }

        private static View View(Func<int, View> find, int id, Type type, Type owner, string member)
        {
            var view = find(id) ?? throw new InvalidOperationException($"Cheeseknife: {owner.Name}.{member} needs view {Android.AppResources.Name("Id", id)}, which is not there");
            if (!type.IsInstanceOfType(view))
            {
                throw new InvalidCastException($"Cheeseknife: view {Android.AppResources.Name("Id", id)} is a {view.GetType().Name}; {owner.Name}.{member} wants a {type.Name}");
            }
            return view;
        }

        private static T Handler<T>(object target, MethodInfo method) where T : Delegate => (T)Delegate.CreateDelegate(typeof(T), target, method);
    }
}

namespace Com.Bumptech.Glide
{
    using Com.Bumptech.Glide.Request;
    using Com.Bumptech.Glide.Request.Target;

    [Register("com/bumptech/glide/Glide")]
    public class Glide : Java.Lang.Object
    {
        /// <summary>
        /// The context is ignored here, while Glide ties each request to the lifecycle of the
        /// context or fragment it is given.
        /// </summary>
        public static RequestManager With(Context context) => new RequestManager();

        /// <summary>
        /// The fragment is ignored, as the context is in the overload above.
        /// </summary>
        public static RequestManager With(Android.Support.V4.App.Fragment fragment) => new RequestManager();
    }

    [Register("com/bumptech/glide/RequestManager")]
    public class RequestManager : Java.Lang.Object
    {
        internal RequestManager()
        {
        }

        public RequestBuilder Load(string url) => new RequestBuilder(url);

        public RequestBuilder Load(int resourceId) => new RequestBuilder(resourceId);

        public RequestBuilder Load(byte[] bytes) => new RequestBuilder(bytes);
    }

    /// <summary>Nothing is decoded: the view (or target) is given what was loaded.</summary>
    [Register("com/bumptech/glide/RequestBuilder")]
    public class RequestBuilder : Java.Lang.Object
    {
        private readonly object _model;

        internal RequestBuilder(object model)
        {
            _model = model;
        }

        /// <summary>
        /// The options are dropped and the same builder is returned; Glide merges them into the
        /// request.
        /// </summary>
        public RequestBuilder Apply(RequestOptions options) => this;

        public ITarget Into(ImageView view)
        {
            // The model is set at once, on the calling thread; Glide loads and decodes
            // asynchronously and sets the image on the view later.
            view.ImageSource = _model;
            return new ImageViewTarget(view);
        }

        public ITarget Into(ITarget target)
        {
            // The target is called synchronously, with a null transition and a drawable that only
            // carries the model, where Glide delivers a decoded resource after an asynchronous
            // load.
            target.OnResourceReady(new LoadedDrawable(_model), null);
            return target;
        }

        private sealed class ImageViewTarget : Java.Lang.Object, ITarget
        {
            private readonly ImageView _view;

            public ImageViewTarget(ImageView view)
            {
                _view = view;
            }

            public void OnResourceReady(Java.Lang.Object resource, Com.Bumptech.Glide.Request.Transition.ITransition transition)
            {
                _view.ImageSource = (resource as LoadedDrawable)?.Source ?? resource;
            }
        }
    }

    /// <summary>What a target receives: the loaded url, drawable id or bytes.</summary>
    internal sealed class LoadedDrawable : Drawable
    {
        public LoadedDrawable(object source)
        {
            Source = source;
        }

        public object Source { get; }
    }
}

namespace Com.Bumptech.Glide.Request
{
    using Com.Bumptech.Glide.Load;
    using Com.Bumptech.Glide.Load.Engine;

    [Register("com/bumptech/glide/request/RequestOptions")]
    public class RequestOptions : Java.Lang.Object
    {
        /// <summary>
        /// The other options are ignored and this instance comes back unchanged, unlike Glide,
        /// which copies their settings in.
        /// </summary>
        public RequestOptions Apply(RequestOptions other) => this;

        /// <summary>
        /// The argument is ignored and a plain options object is returned, unlike Glide, whose
        /// factory records the setting; the two factories below do the same with theirs.
        /// </summary>
        public static RequestOptions SkipMemoryCacheOf(bool skipMemoryCache) => new RequestOptions();

        public static RequestOptions DiskCacheStrategyOf(DiskCacheStrategy strategy) => new RequestOptions();

        public static RequestOptions SignatureOf(IKey signature) => new RequestOptions();
    }
}

namespace Com.Bumptech.Glide.Request.Target
{
    using Com.Bumptech.Glide.Request.Transition;

    public interface ITarget : IJavaObject
    {
        void OnResourceReady(Java.Lang.Object resource, ITransition transition);
    }
}

namespace Com.Bumptech.Glide.Request.Transition
{
    public interface ITransition : IJavaObject
    {
    }
}

namespace Com.Bumptech.Glide.Load
{
    public interface IKey : IJavaObject
    {
    }
}

namespace Com.Bumptech.Glide.Load.Engine
{
    [Register("com/bumptech/glide/load/engine/DiskCacheStrategy")]
    public abstract class DiskCacheStrategy : Java.Lang.Object
    {
        public static DiskCacheStrategy All { get; } = new Strategy();

        private sealed class Strategy : DiskCacheStrategy
        {
        }
    }
}

namespace Com.Bumptech.Glide.Signature
{
    using Com.Bumptech.Glide.Load;

    [Register("com/bumptech/glide/signature/ObjectKey")]
    public class ObjectKey : Java.Lang.Object, IKey
    {
        public ObjectKey(Java.Lang.Object @object)
        {
            Object = @object;
        }

        public Java.Lang.Object Object { get; }
    }
}

namespace Com.Github.Siyamed.Shapeimageview
{
    [Register("com/github/siyamed/shapeimageview/ShaderImageView")]
    public abstract class ShaderImageView : ImageView
    {
        protected ShaderImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int BorderWidth { get; set; }

        public Color BorderColor { get; private set; }

        public void SetBorderColor(Color color) => BorderColor = color;
    }

    [Register("com/github/siyamed/shapeimageview/RoundedImageView")]
    public class RoundedImageView : ShaderImageView
    {
        public RoundedImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int Radius { get; set; }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }

        void Init(Activity activity, Bundle bundle);

        void Init(Android.App.Application application);
    }

    /// <summary>
    /// Once Init has been called (with the application, or with an activity), Activity follows the activity created
    /// or resumed last: the activity stand-in tells it, as the plugin's lifecycle callbacks do.
    /// </summary>
    public static class CrossCurrentActivity
    {
        private static readonly CurrentActivity Plugin = new CurrentActivity();

        public static ICurrentActivity Current => Plugin;

        internal static void Follow(Activity activity)
        {
            if (Plugin.Following)
            {
                Plugin.Activity = activity;
            }
        }

        private sealed class CurrentActivity : ICurrentActivity
        {
            public bool Following { get; private set; }

            public Activity Activity { get; set; }

            public void Init(Activity activity, Bundle bundle)
            {
                Following = true;
                Activity = activity;
            }

            public void Init(Android.App.Application application) => Following = true;
        }
    }
}

// Imported by the app, nothing used from it.
namespace TagView { internal static class NamespaceMarker { } }
