using Android.Text;

namespace ValvoZo.Droid.Utils
{
    public static class HtmlUtils
    {
        /// <summary>
        /// Styled text from simple HTML markup (bold, line breaks, entities).
        /// </summary>
        public static ISpanned FromHtml(string html)
        {
            return Html.FromHtml(html);
        }
    }
}
