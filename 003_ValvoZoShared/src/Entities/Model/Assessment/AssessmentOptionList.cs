/*
 * Holds assessment options in Result, which starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.Assessment
{
    public class AssessmentOptionList : Model
    {
        public List<AssessmentOption> Result { get; set; } = new List<AssessmentOption>();
    }
}
