/*
 * Declares three parameterless asynchronous calls, so any question or search text must come from
 * the implementation's own state.
 */
namespace ValvoZo.Shared.Service.Faq
{
    public interface IFaqService
    {
		System.Threading.Tasks.Task<Entities.Model.Model> Read();
		System.Threading.Tasks.Task<Entities.Model.Faq.Faq> Get();
		System.Threading.Tasks.Task<Entities.Model.Faq.FaqList> Search();
    }
}
