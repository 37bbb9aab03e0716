/*
 * Wraps a list of assessments, which starts empty, together with a ShowAssessValue flag that
 * defaults to false.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.Assessment
{
    public class AssessmentList : Model
    {
        public List<Assessment> Result { get; set; } = new List<Assessment>();

        public bool ShowAssessValue { get; set; }
    }
}
