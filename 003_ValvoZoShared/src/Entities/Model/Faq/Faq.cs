/*
 * FaqList wraps a response of Faq entries, each a numbered question with its answer and an
 * external link.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.Faq
{
	public class FaqList : Model
	{
		public List<Faq> Result { get; set; } = new List<Faq>();
	}

	public class Faq : Model
	{
		public int IdQuestion { get; set; }
		public string Question { get; set; }
		public string Answer { get; set; }
		public string ExternalLink { get; set; }
	}
}
