/*
 * Models objectives and their supporting types: Comment for a remark with author, status and date,
 * Category for an objective's classification, and the wrappers ObjectiveList and CategoryList for
 * responses. An Objective carries Category and NewCategory, and DueDate and NewDueDate, as
 * separate fields, plus counts of contents and feedbacks. Every type here derives from Model, so
 * each, including nested ones, carries its own Message and State.
 */
using System;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Model.Assessment;
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Entities.Model.Objective
{

	public class Comment : Model 
	{
        public long Id { get; set; }

		public string Content { get; set; }

		public ObjectiveCommentStatusEnum Status { get; set; }

		public User.User Author { get; set; }

		public DateTime DateCreation { get; set; }
    }

    public class Objective : Model
    {
		public long Id { get; set; }

		public string Title { get; set; }

		public string Description { get; set; }

		public ObjectiveTypeEnum Type { get; set; }

		/// <summary>
		/// TypeId is an int set independently of Type; nothing here keeps the two consistent.
		/// </summary>
		public int TypeId { get; set; }

		public Category Category { get; set; }

		public Category NewCategory { get; set; }

		public ObjectiveStatus Status { get; set; }

		public string AssignmentName { get; set; }

		public int NbContents { get; set; }

		public int NbFeedbacks { get; set; }

		public DateTime CreationDate { get; set; }

		/// <summary>
		/// The nullable dates stay null when unset, whereas CreationDate defaults to
		/// DateTime.MinValue.
		/// </summary>
		public DateTime? ReminderDate { get; set; }

		public DateTime? DueDate { get; set; }

		public DateTime? NewDueDate { get; set; }

		public DateTime? ModificationDate { get; set; }

		public DateTime? DoneDate { get; set; }


    }

    public class ObjectiveList : Model
    {
        public List<Objective> Result { get; set; } = new List<Objective>();
    }

    public class CategoryList : Model
    {
		public List<Category> Result { get; set; } = new List<Category>();
	}

	/// <summary>
	/// Because Category derives from Model, each category nested in an Objective carries its own
	/// Message and State.
	/// </summary>
	public class Category : Model {
		public long Id { get; set; }
		public string Type { get; set; }
		public ObjectiveCategoryEnum CategoryEnum { get; set; }
	}
}
