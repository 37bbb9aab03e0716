/*
 * Links one or more objects, given by ids and a type name, to an anchor object identified by id
 * and type name.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Request.Content
{
    public class ContentRequest
    {
        public long AnchorId { get; set; }
        public string AnchorType { get; set; }
        public List<long> ObjectToAttachId { get; set; }
        public string ObjectToAttachType { get; set; }
    }
}
