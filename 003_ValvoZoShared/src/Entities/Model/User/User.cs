/*
 * Represents a user with identity, profile, organisation details, manager, check-in, progress,
 * notification count and visible sections, and UserList wraps several for a response. Every
 * property setter follows one pattern: compare with the stored value, return early when equal,
 * otherwise store it and raise PropertyChanged through OnPropertyChanged, so listeners hear only
 * real changes. Each setter notifies only for its own property, never for another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Entities.Model.User
{
    public class UserList : Model
    {
        public List<User> Result { get; set; } = new List<User>();
    }

    public class User : Model, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until something subscribes; OnPropertyChanged checks for that before invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private decimal _id;

        public decimal Id
        {
            get => _id;
            set
            {
                // decimal.Equals compares numeric value, so setting 1.0m over a stored 1m counts
                // as no change and raises nothing.
                if (decimal.Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts as ROLE_USER, so a new User reports that role until another is assigned.
        /// </summary>
        private UserTypeEnum _appRole = UserTypeEnum.ROLE_USER;

        public UserTypeEnum AppRole
        {
            get => _appRole;
            set
            {
                if (_appRole == value) return;
                _appRole = value;
                OnPropertyChanged();
            }
        }

        private string _lastName;

        public string LastName
        {
            get => _lastName;
            set
            {
                // Ordinal comparison is case-sensitive: changing "abc" to "Abc" raises the event,
                // while null over null does not.
                if (string.Equals(_lastName, value, StringComparison.Ordinal)) return;
                _lastName = value;
                OnPropertyChanged();
            }
        }

        private string _firstName;

        public string FirstName
        {
            get => _firstName;
            set
            {
                if (string.Equals(_firstName, value, StringComparison.Ordinal)) return;
                _firstName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts with a fixed image name rather than null, so a new User always has a non-null
        /// Image until null is assigned.
        /// </summary>
        private string _image = "DefaultProfil";

        public string Image
        {
            get => _image;
            set
            {
                if (string.Equals(_image, value, StringComparison.Ordinal)) return;
                _image = value;
                OnPropertyChanged();
            }
        }

        private string _email;

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                OnPropertyChanged();
            }
        }

        private string _role;

        public string Role
        {
            get => _role;
            set
            {
                if (string.Equals(_role, value, StringComparison.Ordinal)) return;
                _role = value;
                OnPropertyChanged();
            }
        }

        private List<TargetRole.TargetRole> _targetRole = new List<TargetRole.TargetRole>();

        public List<TargetRole.TargetRole> TargetRole
        {
            get => _targetRole;
            set
            {
                // For a List, Equals compares references, so adding to the current list in place
                // raises nothing, while assigning a new list with the same items raises the event.
                if (Equals(_targetRole, value)) return;
                _targetRole = value;
                OnPropertyChanged();
            }
        }

        private string _grade;

        public string Grade
        {
            get => _grade;
            set
            {
                if (string.Equals(_grade, value, StringComparison.Ordinal)) return;
                _grade = value;
                OnPropertyChanged();
            }
        }

        private string _businessUnit;

        public string BusinessUnit
        {
            get => _businessUnit;
            set
            {
                if (string.Equals(_businessUnit, value, StringComparison.Ordinal)) return;
                _businessUnit = value;
                OnPropertyChanged();
            }
        }

        private string _location;

        public string Location
        {
            get => _location;
            set
            {
                if (string.Equals(_location, value, StringComparison.Ordinal)) return;
                _location = value;
                OnPropertyChanged();
            }
        }

        private string _language;

        public string Language
        {
            get => _language;
            set
            {
                if (string.Equals(_language, value, StringComparison.Ordinal)) return;
                _language = value;
                OnPropertyChanged();
            }
        }

        private User _peopleManager;

        public User PeopleManager
        {
            get => _peopleManager;
            set
            {
                // User does not override Equals, so this compares references: assigning another
                // instance with identical fields still raises the event.
                if (Equals(_peopleManager, value)) return;
                _peopleManager = value;
                OnPropertyChanged();
            }
        }

        private CheckIn.CheckIn _checkIn;

        public CheckIn.CheckIn CheckIn
        {
            get => _checkIn;
            set
            {
                // CheckIn does not override Equals either, so any different instance counts as a
                // change.
                if (Equals(_checkIn, value)) return;
                _checkIn = value;
                OnPropertyChanged();
            }
        }

        private int _currentPercentage;

        public int CurrentPercentage
        {
            get => _currentPercentage;
            set
            {
                if (_currentPercentage == value) return;
                _currentPercentage = value;
                OnPropertyChanged();
            }
        }

        private int _nbNotifications;

        public int NbNotifications
        {
            get => _nbNotifications;
            set
            {
                if (_nbNotifications == value) return;
                _nbNotifications = value;
                OnPropertyChanged();
            }
        }

        private List<Enum.SectionEnum> _listSectionsVisible = new List<Enum.SectionEnum>();

        public List<Enum.SectionEnum> ListSectionsVisible
        {
            get => _listSectionsVisible;
            set
            {
                // Same reference rule as TargetRole: edits made to the current list in place send
                // no notification.
                if (Equals(_listSectionsVisible, value)) return;
                _listSectionsVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CallerMemberName supplies the name of the property whose setter calls this, such as
        /// "Email", so setters pass no argument and a renamed property reports its new name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string caller = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(caller));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising with no subscribers a no-op.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
