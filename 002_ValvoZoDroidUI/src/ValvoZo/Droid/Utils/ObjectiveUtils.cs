/*
 * Turns an objective comment's status into the label text and colour shown for it; both methods
 * group the statuses the same way (achieved, the four declines, everything else), so a status's
 * text and colour always agree.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;

using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.Utils
{
    /// <summary>
    /// The status label of an objective comment: achieved shows "done" in green, any decline shows
    /// "declined" in red, other statuses show no text.
    /// </summary>
    public static class ObjectiveUtils
    {
        public static string GetCommentObjectiveStatusText(ObjectiveCommentStatusEnum status, Context context)
        {
            switch (status)
            {
                // The text comes from the shared translation table by key, so the word shown
                // follows the loaded language; all four decline reasons collapse into one label.
                case ObjectiveCommentStatusEnum.ACHIEVE:
                    return Translation.Instance.Translations["DONE"];
                case ObjectiveCommentStatusEnum.DECLINE_FOR_NEW:
                case ObjectiveCommentStatusEnum.DECLINE_FOR_EDITED:
                case ObjectiveCommentStatusEnum.DECLINE_FOR_DELETED:
                case ObjectiveCommentStatusEnum.DECLINE_FOR_ACHIEVEMENT:
                    return Translation.Instance.Translations["DECLINED_TITLE"];
                // Any enum value not listed above lands here and gets an empty label.
                default:
                    return "";
            }
        }

        public static Color GetCommentObjectiveStatusColor(ObjectiveCommentStatusEnum status, Context context)
        {
            switch (status)
            {
                case ObjectiveCommentStatusEnum.ACHIEVE:
                    // ContextCompat.GetColor resolves the resource to a packed ARGB int, wrapped
                    // here in a Color; the context must reach the app's resources.
                    return new Color(ContextCompat.GetColor(context, Resource.Color.uiGreen));
                case ObjectiveCommentStatusEnum.DECLINE_FOR_NEW:
                case ObjectiveCommentStatusEnum.DECLINE_FOR_EDITED:
                case ObjectiveCommentStatusEnum.DECLINE_FOR_DELETED:
                case ObjectiveCommentStatusEnum.DECLINE_FOR_ACHIEVEMENT:
                    return new Color(ContextCompat.GetColor(context, Resource.Color.red_title_text_color));
                // Other statuses get grey even though their text is empty.
                default:
                    return new Color(ContextCompat.GetColor(context, Resource.Color.grey));
            }
        }
    }
}
