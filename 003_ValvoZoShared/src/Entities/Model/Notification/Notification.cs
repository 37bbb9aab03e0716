/*
 * Notification record in which each property keeps a private backing field and raises
 * PropertyChanged only when the new value differs from the stored one, so bound views refresh only
 * on real changes. Newtonsoft.Json maps each property to a snake_case key and assigns it through
 * the same setters. Each setter compares, stores and then notifies through OnPropertyChanged, so
 * handlers read the new value. The comparison depends on the type: operators for enums, bool and
 * long, and static Equals helpers for strings, dates, the nullable id and the author.
 */
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Model.Enum.Notification;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace ValvoZo.Shared.Entities.Model.Notification
{
    public class Notification : Model, INotifyPropertyChanged
    {
        /// <summary>
        /// Each backing field below is written only by its matching setter, so a new write that
        /// bypasses the setter would also skip the change event.
        /// </summary>
        private long __Id;

        private string __Destination;

        private string __Description;

        private NotificationCategory __Category;

        private NotificationStatus __Status;

        private NotificationType __Type;

        private DateTime __DateCreation;

        private long? __IdObject;

        private ValvoZo.Shared.Entities.Model.User.User __Author;

        private bool __Actionnable;

        private string __ContentMessage1;

        private string __ContentMessage2;

        /// <summary>
        /// Null until a handler subscribes; OnPropertyChanged checks for that before it invokes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [JsonProperty("id")]
        public long Id
        {
            get => this.__Id;
            set
            {
                // The guard keeps repeated assignment silent: setting Id to 42 twice stores it
                // once and raises PropertyChanged once.
                if (this.__Id != value)
                {
                    this.__Id = value;
                    // Raised after the field is updated, so a handler that reads Id sees the new
                    // value; nameof keeps the event name in step if the property is renamed.
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
        }

        [JsonProperty("destination")]
        public string Destination
        {
            get => this.__Destination;
            set
            {
                // string.Equals here is ordinal and handles null: null to null raises nothing,
                // while changing "a" to "A" counts as a change.
                if (!string.Equals(this.__Destination, value))
                {
                    this.__Destination = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Destination)));
                }
            }
        }

        [JsonProperty("description")]
        public string Description
        {
            get => this.__Description;
            set
            {
                if (!string.Equals(this.__Description, value))
                {
                    this.__Description = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Description)));
                }
            }
        }

        [JsonProperty("notification_category")]
        public NotificationCategory Category
        {
            get => this.__Category;
            set
            {
                // Enums compare by underlying value; Category starts at DEVELOPMENT (0), so
                // assigning DEVELOPMENT to a fresh instance raises no event.
                if (this.__Category != value)
                {
                    this.__Category = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Category)));
                }
            }
        }

        [JsonProperty("status")]
        public NotificationStatus Status
        {
            get => this.__Status;
            set
            {
                // Same guard as Category: assigning default(NotificationStatus) to a fresh
                // instance raises nothing.
                if (this.__Status != value)
                {
                    this.__Status = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Status)));
                }
            }
        }

        [JsonProperty("type")]
        public NotificationType Type
        {
            get => this.__Type;
            set
            {
                if (this.__Type != value)
                {
                    this.__Type = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Type)));
                }
            }
        }

        [JsonProperty("date_creation")]
        public DateTime DateCreation
        {
            get => this.__DateCreation;
            set
            {
                // DateTime.Equals compares ticks only, so the same tick count with a different
                // Kind counts as unchanged and raises no event.
                if (!DateTime.Equals(this.__DateCreation, value))
                {
                    this.__DateCreation = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DateCreation)));
                }
            }
        }

        [JsonProperty("id_object")]
        public long? IdObject
        {
            get => this.__IdObject;
            set
            {
                // Nullable.Equals treats two nulls as equal and compares the values otherwise:
                // null to 7 raises an event, 7 to 7 does not.
                if (!Nullable.Equals(this.__IdObject, value))
                {
                    this.__IdObject = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdObject)));
                }
            }
        }

        [JsonProperty("author")]
        public ValvoZo.Shared.Entities.Model.User.User Author
        {
            get => this.__Author;
            set
            {
                // object.Equals handles null on either side and otherwise uses User's Equals,
                // which is reference identity unless User overrides it.
                if (!object.Equals(this.__Author, value))
                {
                    this.__Author = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Author)));
                }
            }
        }

        [JsonProperty("actionnable")]
        public bool Actionnable
        {
            get => this.__Actionnable;
            set
            {
                // Plain bool comparison; the field starts false, so the first assignment of true
                // raises the event and a first false does not.
                if (this.__Actionnable != value)
                {
                    this.__Actionnable = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Actionnable)));
                }
            }
        }

        [JsonProperty("content_message_1")]
        public string ContentMessage1
        {
            get => this.__ContentMessage1;
            set
            {
                // Same ordinal check that handles null as Destination.
                if (!string.Equals(this.__ContentMessage1, value))
                {
                    this.__ContentMessage1 = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContentMessage1)));
                }
            }
        }

        [JsonProperty("content_message_2")]
        public string ContentMessage2
        {
            get => this.__ContentMessage2;
            set
            {
                if (!string.Equals(this.__ContentMessage2, value))
                {
                    this.__ContentMessage2 = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContentMessage2)));
                }
            }
        }

        /// <summary>
        /// Protected, so subclasses can raise the event too; the null-conditional call does nothing
        /// when there are no subscribers and reads the delegate only once.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
