/*
 * Holds external jobs in Result, which starts as an empty list.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.External.Job
{
    public class ExternalJobList : Model
    {
        public List<ExternalJob> Result { get; set; } = new List<ExternalJob>();
    }
}
