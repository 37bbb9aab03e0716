/*
 * Design colours parsed once from hex strings when the class is first used, plus a table giving
 * each objective category the colour of its label; None and Design share PurpleyGrey, so those two
 * categories look alike.
 */
using System.Collections.Generic;

using Android.Graphics;

using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.Utils
{
    /// <summary>
    /// The named colours of the design, and the colour of each objective category label.
    /// </summary>
    public static class ColorHelper
    {
        /// <summary>
        /// Static field initializers run in textual order, so these colours must stay above the
        /// dictionary that reads them; placed below it, the dictionary would store unset default
        /// colours instead.
        /// </summary>
        public static readonly Color GreyishBrown = Color.ParseColor("#7A6A4F");
        public static readonly Color LightishRed = Color.ParseColor("#FE2F4A");
        public static readonly Color OceanBlue = Color.ParseColor("#03719C");
        public static readonly Color OrangeRed = Color.ParseColor("#FD411E");
        public static readonly Color PurpleyGrey = Color.ParseColor("#947E94");
        public static readonly Color SalmonPink = Color.ParseColor("#FE7B7C");
        public static readonly Color WarmGreyTwo = Color.ParseColor("#978A84");
        public static readonly Color WaterBlueTwo = Color.ParseColor("#0E87CC");
        /// <summary>
        /// Taken from the platform constant rather than parsed; TabHelper uses it for the titles
        /// and underline on the user's own pages.
        /// </summary>
        public static readonly Color White = Color.White;

        /// <summary>
        /// One entry per category, so any objective's label has a colour.
        /// </summary>
        public static readonly Dictionary<ObjectiveCategoryEnum, Color> DictionnaryObjectiveColor = new Dictionary<ObjectiveCategoryEnum, Color>
        {
            { ObjectiveCategoryEnum.None, PurpleyGrey },
            { ObjectiveCategoryEnum.Domain, OceanBlue },
            { ObjectiveCategoryEnum.Leadership, OrangeRed },
            { ObjectiveCategoryEnum.SoftSkill, SalmonPink },
            { ObjectiveCategoryEnum.Technical, WaterBlueTwo },
            { ObjectiveCategoryEnum.TargetRole, GreyishBrown },
            { ObjectiveCategoryEnum.Grade, LightishRed },
            { ObjectiveCategoryEnum.Consultant, WarmGreyTwo },
            { ObjectiveCategoryEnum.Design, PurpleyGrey },
        };
    }
}
