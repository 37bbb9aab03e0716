/*
 * Selectable assessment option with an id, a label and its due periods; PeriodDue has no
 * initialiser, so it stays null until assigned.
 */
using ValvoZo.Shared.Entities.Enum.Development;
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.Assessment
{
    public class AssessmentOption : Model
    {
        public int Id { get; set; }

        public string Label { get; set; }

        public List<AssessmentPeriodDue> PeriodDue { get; set; }
    }
}
