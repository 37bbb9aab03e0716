// Stand-in for Android.Graphics (Color, Typeface), Android.Graphics.Drawables, Android.Text and
// Android.Text.Style: colours are ARGB values, drawables and fonts are ids, spans are kept with their text.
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

        public byte A => (byte)(_argb >> 24);

        public byte R => (byte)(_argb >> 16);

        public byte G => (byte)(_argb >> 8);

        public byte B => (byte)_argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color Transparent => new Color(0);

        public int ToArgb() => _argb;

        public static Color Rgb(int red, int green, int blue) => new Color(unchecked((int)0xFF000000) | (red & 0xFF) << 16 | (green & 0xFF) << 8 | blue & 0xFF);

        /// <summary>#RRGGBB or #AARRGGBB (also #RGB and #ARGB, as resource files allow).</summary>
        public static Color ParseColor(string colorString)
        {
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
            Spans.Add((what, start, end));
        }

        public override string ToString() => _text;
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; }

        public int Start { get; }

        public int BeforeCount { get; }

        public int AfterCount { get; }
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
