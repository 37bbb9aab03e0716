/*
 * One FAQ entry: a numeric question id, the question, the answer and an external link string.
 */
namespace ValvoZo.Shared.Entities.Response.Faq
{
    public class FaqResponse : Response
    {
        public int IdQuestion { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
        public string ExternalLink { get; set; }
    }
}
