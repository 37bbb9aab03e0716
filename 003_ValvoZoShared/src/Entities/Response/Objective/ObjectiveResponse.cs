/*
 * An objective as deserialized with Newtonsoft.Json, with each property bound to an explicit
 * camelCase JSON name through JsonProperty.
 */
using ValvoZo.Shared.Entities.Response.TargetRole;

namespace ValvoZo.Shared.Entities.Response.Objective
{
    using System;
    using Newtonsoft.Json;

    public class ObjectiveResponse : Response
    {
        /// <summary>
        /// The JsonProperty names, not the C# names, must match the payload keys; renaming a
        /// property is harmless, but changing an attribute string breaks binding.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("typeId")]
        public int TypeId { get; set; }

        [JsonProperty("category")]
        public string Category { get; set; }

        /// <summary>
        /// NewCategory, NewCategoryId and NewDueDate are separate fields from Category, CategoryId
        /// and DueDate; the code keeps no link between them.
        /// </summary>
        [JsonProperty("newCategory")]
        public string NewCategory { get; set; }

        /// <summary>
        /// CategoryId and NewCategoryId are non-nullable ints, so a missing key leaves them at 0.
        /// </summary>
        [JsonProperty("categoryId")]
        public int CategoryId { get; set; }

        [JsonProperty("newCategoryId")]
        public int NewCategoryId { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("assignmentName")]
        public string AssignmentName { get; set; }

        [JsonProperty("nbContents")]
        public int NbContents { get; set; }

        [JsonProperty("nbFeedbacks")]
        public int NbFeedbacks { get; set; }

        [JsonProperty("creationDate")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// The nullable dates stay null when their keys are absent, whereas CreationDate falls back
        /// to DateTime.MinValue.
        /// </summary>
        [JsonProperty("reminderDate")]
        public DateTime? ReminderDate { get; set; }

        [JsonProperty("dueDate")]
        public DateTime? DueDate { get; set; }

        [JsonProperty("newDueDate")]
        public DateTime? NewDueDate { get; set; }

        [JsonProperty("modificationDate")]
        public DateTime? ModificationDate { get; set; }

        [JsonProperty("doneDate")]
        public DateTime? DoneDate { get; set; }
    }
}
