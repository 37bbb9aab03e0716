/*
 * Holds external news items in Result, which starts as an empty list.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.External.News
{
    public class ExternalNewsList : Model
    {
        public List<ExternalNews> Result { get; set; } = new List<ExternalNews>();
    }
}
