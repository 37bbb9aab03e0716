/*
 * External news item that adds an image string and an author to ExternalContent.
 */
namespace ValvoZo.Shared.Entities.Model.External.News
{
    public class ExternalNews : ExternalContent
    {
        public string Image { get; set; }

        public string Author { get; set; }
    }
}
