using System.Collections.Generic;

using ValvoZo.Shared.Entities.Model.Assessment;

namespace ValvoZo.Droid.Model
{
    /// <summary>
    /// An assessment option as listed in the value dialog: whether it is ticked, the periods it can
    /// be due in, and the period picked (null until one is).
    /// </summary>
    public class DevelopmentValueOption
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool Selected { get; set; }

        public AssessmentPeriodDue Period { get; set; }

        public List<AssessmentPeriodDue> ListPeriodDue { get; set; }
    }
}
