/*
 * Maps each objective category to the English label shown for it; it covers the same nine
 * categories as ColorHelper's colour table, so a category added to the enum needs an entry in
 * both.
 */
using System.Collections.Generic;

using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.Utils
{
    /// <summary>
    /// The label shown for each objective category (its colour is in ColorHelper).
    /// </summary>
    public static class ObjectiveTypeHelper
    {
        /// <summary>
        /// Despite its name this holds label strings, not colours; a lookup through the indexer
        /// with a key missing here throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<ObjectiveCategoryEnum, string> DictionnaryObjectiveColor = new Dictionary<ObjectiveCategoryEnum, string>
        {
            { ObjectiveCategoryEnum.None, "No category" },
            { ObjectiveCategoryEnum.Domain, "Domain" },
            { ObjectiveCategoryEnum.Leadership, "Leadership" },
            { ObjectiveCategoryEnum.SoftSkill, "Soft skills" },
            { ObjectiveCategoryEnum.Technical, "Technical" },
            { ObjectiveCategoryEnum.TargetRole, "Target role" },
            { ObjectiveCategoryEnum.Grade, "Grade" },
            { ObjectiveCategoryEnum.Consultant, "Consultant" },
            { ObjectiveCategoryEnum.Design, "Design" },
        };
    }
}
