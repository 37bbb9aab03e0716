/*
 * One news item with text, category, photo, link, author, and creation and save dates; it does not
 * derive from Model, so it carries no Message or State.
 */
using ValvoZo.Shared.Entities.Model.User;
using System;

namespace ValvoZo.Shared.Entities.Model.News
{
    public class News
    {
        public string Id { get;  set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public DateTime DateCreation { get; set; }
        public string Photo { get; set; }
        public DateTime DateSaved { get; set; }
        public string Link { get; set; }
        public User.User Author { get; set; }
    }
}
