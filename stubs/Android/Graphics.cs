// Stand-in for Android.Graphics (Color, Typeface), Android.Graphics.Drawables, Android.Text and
// Android.Text.Style: colours are ARGB values, drawables and fonts are ids (a shape keeps its colours and radius),
// spans are kept with their text (Html markup becomes spans).
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int _argb;

        public Color(int argb)
        {
            _argb = argb;
        }

        public static Color Black => new Color(unchecked((int)0xFF000000));

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color Transparent => new Color(0);

        public int ToArgb() => _argb;

        public static Color Rgb(int red, int green, int blue) => new Color(unchecked((int)0xFF000000) | (red & 0xFF) << 16 | (green & 0xFF) << 8 | blue & 0xFF);

        /// <summary>#RRGGBB or #AARRGGBB (also #RGB and #ARGB, as resource files allow).</summary>
        public static Color ParseColor(string colorString)
        {
            // Android needs the '#' and reads colour names such as "red" when it is missing. This
            // stub trims spaces, makes the '#' optional, and throws for any name that is not hex.
            var hex = colorString?.Trim().TrimStart('#') ?? "";
            if (hex.Length == 3 || hex.Length == 4)
            {
                hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), c => new string(c, 2)));
            }
            if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
            {
                throw new ArgumentException("Unknown color: " + colorString);
            }
            return new Color(unchecked((int)(hex.Length == 6 ? value | 0xFF000000 : value)));
        }

        public override string ToString() => "#" + _argb.ToString("X8");
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
    }

    [Flags]
    public enum PaintFlags
    {
        StrikeThruText = 16,
    }

    [Register("android/graphics/PorterDuff")]
    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            SrcIn = 5,
        }
    }

    [Register("android/graphics/Typeface")]
    public class Typeface : Java.Lang.Object
    {
        internal Typeface(string family, TypefaceStyle style)
        {
            Family = family;
            Style = style;
        }

        internal string Family { get; }

        public TypefaceStyle Style { get; }

        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.Family, style);
    }
}

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable")]
    public abstract class Drawable : Java.Lang.Object
    {
        public Color? ColorFilter { get; private set; }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            // The PorterDuff mode is ignored and only the colour is kept, whereas Android applies
            // the colour through that blend mode.
            ColorFilter = color;
        }
    }

    [Register("android/graphics/drawable/ColorDrawable")]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    /// <summary>A drawable resource, known by its id only (nothing is drawn).</summary>
    internal sealed class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int id)
        {
            Id = id;
        }

        public int Id { get; }

        public override string ToString() => AppResources.Name("Drawable", Id);
    }

    /// <summary>A rectangle shape: fill colour, corner radius and outline are kept.</summary>
    [Register("android/graphics/drawable/GradientDrawable")]
    public class GradientDrawable : Drawable
    {
        public Color Color { get; private set; }

        public float CornerRadius { get; private set; }

        public int StrokeWidth { get; private set; }

        public Color StrokeColor { get; private set; }

        public void SetColor(Color argb) => Color = argb;

        public void SetCornerRadius(float radius) => CornerRadius = radius;

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }
    }
}

namespace Android.Text
{
    using Java.Lang;

    public enum SpanTypes
    {
        ExclusiveExclusive = 33,
    }

    public interface ISpanned : ICharSequence
    {
    }

    [Register("android/text/SpannableString")]
    public class SpannableString : Java.Lang.Object, ISpanned
    {
        private readonly string _text;

        public SpannableString(string source)
        {
            _text = source ?? "";
        }

        /// <summary>The spans set, in order: what, start, end.</summary>
        public List<(Java.Lang.Object What, int Start, int End)> Spans { get; } = new List<(Java.Lang.Object, int, int)>();

        public int Length() => _text.Length;

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // Flags are ignored and the range is not checked. Android keeps the flags, throws for
            // a span outside the text, and moves a span object that is already set instead of
            // adding it twice.
            Spans.Add((what, start, end));
        }

        public override string ToString() => _text;
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text)
        {
            Text = text;
        }

        public IEnumerable<char> Text { get; }
    }

    /// <summary>
    /// Html.fromHtml for the markup the app writes: tags are dropped, &lt;b&gt;/&lt;strong&gt; become bold spans and
    /// &lt;u&gt; underline spans, &lt;br&gt; a line break, and entities are decoded.
    /// </summary>
    [Register("android/text/Html")]
    public class Html : Java.Lang.Object
    {
        public static ISpanned FromHtml(string source)
        {
            var text = new System.Text.StringBuilder();
            var open = new List<(string Tag, int Start)>();
            var spans = new List<(Java.Lang.Object What, int Start, int End)>();
            var position = 0;
            foreach (System.Text.RegularExpressions.Match tag in System.Text.RegularExpressions.Regex.Matches(source ?? "", @"<(/?)(\w+)[^>]*>"))
            {
                // Text between tags is kept as written, with its line breaks and runs of spaces,
                // where Android collapses whitespace. Italic, font and paragraph tags give no
                // spans or breaks here, unlike Android.
                text.Append(System.Net.WebUtility.HtmlDecode(source.Substring(position, tag.Index - position)));
                position = tag.Index + tag.Length;
                var name = tag.Groups[2].Value.ToLowerInvariant();
                if (name == "br")
                {
                    text.Append('\n');
                }
                else if (tag.Groups[1].Value.Length == 0)
                {
                    open.Add((name, text.Length));
                }
                else
                {
                    var index = open.FindLastIndex(o => o.Tag == name);
                    if (index >= 0)
                    {
                        Java.Lang.Object what = name == "b" || name == "strong" ? new Style.StyleSpan(Android.Graphics.TypefaceStyle.Bold) : name == "u" ? new Style.UnderlineSpan() : null;
                        if (what != null)
                        {
                            spans.Add((what, open[index].Start, text.Length));
                        }
                        open.RemoveAt(index);
                    }
                }
            }
            text.Append(System.Net.WebUtility.HtmlDecode((source ?? "").Substring(position)));
            var spanned = new SpannableString(text.ToString());
            spans.ForEach(span => spanned.SetSpan(span.What, span.Start, span.End, SpanTypes.ExclusiveExclusive));
            return spanned;
        }
    }
}

namespace Android.Text.Style
{
    using Android.Graphics;

    [Register("android/text/style/ForegroundColorSpan")]
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color)
        {
            ForegroundColor = color.ToArgb();
        }

        public int ForegroundColor { get; }
    }

    [Register("android/text/style/StyleSpan")]
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style)
        {
            Style = style;
        }

        public TypefaceStyle Style { get; }
    }

    [Register("android/text/style/TypefaceSpan")]
    public class TypefaceSpan : Java.Lang.Object
    {
        public TypefaceSpan(Typeface typeface)
        {
            Typeface = typeface;
        }

        public Typeface Typeface { get; }
    }

    [Register("android/text/style/UnderlineSpan")]
    public class UnderlineSpan : Java.Lang.Object
    {
    }
}

namespace Android.Animation
{
    public interface ITimeInterpolator : IJavaObject
    {
    }
}
