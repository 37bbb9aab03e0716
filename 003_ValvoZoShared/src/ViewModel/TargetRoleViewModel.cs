/*
 * Loads target roles for one of two account views, chosen by the session's AccountView. For
 * MyAccount it fetches the professional family list, then builds one expanded/collapsed flag per
 * family, then requests the demands target roles and copies the current user's TargetRole list
 * from the session. For the other view it requests target roles for the direct team member's Id
 * and copies that member's TargetRole list. UpdateSection flips one flag, and ClickTargetRole
 * records the chosen role id in the session.
 */
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.ProfessionalFamily;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ValvoZo.Shared.ViewModel
{
    public class TargetRoleViewModel : BaseViewModel
    {
        readonly ISession _session;
        readonly ITargetRoleService _targetRoleService;
        readonly IUserService _userService;

        private List<TargetRole> _targetRoles;
        public List<TargetRole> TargetRoles
        {
            get { return _targetRoles; }
            set
            {
                if (Equals(_targetRoles, value))
                {
                    return;
                }

                _targetRoles = value;
                RaisePropertyChanged();
            }
        }

        private ProfessionalFamilyList _professionalFamilyList;
        public ProfessionalFamilyList ProfessionalFamilyList
        {
            get { return _professionalFamilyList; }
            set
            {
                if (Equals(_professionalFamilyList, value))
                {
                    return;
                }

                _professionalFamilyList = value;
                RaisePropertyChanged();
            }
        }

        private CustomObservableCollection<bool> _sectionsStatus;
        public CustomObservableCollection<bool> SectionsStatus
        {
            get { return _sectionsStatus; }
            set
            {
                if (Equals(_sectionsStatus, value))
                {
                    return;
                }

                _sectionsStatus = value;
                RaisePropertyChanged();
            }
        }

        public AccountViewTypeEnum AccountView
        {
            get { return _session.AccountView; }
        }

        public TargetRoleViewModel(ISession session, ITargetRoleService targetRoleService, IUserService userService)
        {
            _session = session;
            _targetRoleService = targetRoleService;
            _userService = userService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            if (_session.AccountView == AccountViewTypeEnum.MyAccount)
            {
                // The result is stored on the property before ManageApiResponses checks it,
                // because the success handler reads the property and not its own argument.
                ProfessionalFamilyList = await  _targetRoleService.GetTargetRole();

                ManageApiResponses(ProfessionalFamilyList, new CallbackManager<ProfessionalFamilyList>
                {
                    OnSuccess = OnSuccessGetProfessionalFamilyList
                }); 
            }
            else
            {
                Entities.Model.Model model  = await _userService.GetDemandsTargetRoles(_session.CurrentUserDirectTeam.Id);
                ManageApiResponses(model, new CallbackManager<Entities.Model.Model>
                {
                    OnSuccess = res =>
                    {
                        // On success, the list is copied from the session's direct team member and
                        // not from the response model.
                        TargetRoles = new List<TargetRole>(_session.CurrentUserDirectTeam.TargetRole);
                    }
                });
            }
        }

        async void OnSuccessGetProfessionalFamilyList(ProfessionalFamilyList obj)
        {
            // Adds one true flag per family entry; for example, three families give [true, true,
            // true], so every section starts expanded.
            var list = new CustomObservableCollection<bool>();

            for (int i = 0; i < ProfessionalFamilyList.Result.Count; i++)
            {
                list.Add(true);
            }

            // With no families, SectionsStatus keeps its previous value.
            if (list.Count > 0)
            {
                SectionsStatus = new CustomObservableCollection<bool>(list);
            }

            Entities.Model.Model model = await _userService.GetDemandsTargetRoles();
            ManageApiResponses(model, new CallbackManager<Entities.Model.Model>
                {
                    OnSuccess = res =>
                    {
                        // As in the team-member branch, the roles are copied from the session's
                        // current user rather than from the response.
                        TargetRoles = new List<TargetRole>(_session.CurrentUser.TargetRole);
                    }
                });
        }

        /// <summary>
        /// The id is used as an index into SectionsStatus, so it must be the position of a section
        /// within the loaded family list.
        /// </summary>
        public void UpdateSection(int id)
        {
            SectionsStatus[id] = !SectionsStatus[id];
        }

        public void ClickTargetRole(int targetRoleId)
        {
            _session.TargetRoleId = targetRoleId;
        }

        public override void Cleanup()
        {
            base.Cleanup();

            // Clears the current list in place, and does nothing if no roles were ever loaded.
            TargetRoles?.Clear();
        }
    }
}
