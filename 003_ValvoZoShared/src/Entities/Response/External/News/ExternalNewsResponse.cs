/*
 * An external news item that adds an image string and an author name.
 */
namespace ValvoZo.Shared.Entities.Response.External.News
{
    public class ExternalNewsResponse : ExternalContentResponse
    {
        public string Image { get; set; }

        public string Author { get; set; }
    }
}
