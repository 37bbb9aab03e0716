/*
 * Loads one target role for display and lets the user select it. StartAsync picks the fetch call
 * from the session's account view and stores the result through the TargetRole property. It then
 * works out whether the choose button shows. Select calls the service and marks the role as chosen
 * on success, and Cleanup resets all three bindable properties to their starting values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel
{
    public class TargetRoleDetailViewModel : BaseViewModel
    {
        private readonly ISession _session;
        /// <summary>
        /// Reads through the session on every access, so it reflects the current user's list at
        /// that moment rather than a copy taken at construction.
        /// </summary>
        public List<global::ValvoZo.Shared.Entities.Model.TargetRole.TargetRole> UserTargetRoles => _session.CurrentUser.TargetRole;
        private readonly ITargetRoleService _targetRoleService;
        private TargetRole _targetRole;
        public TargetRole TargetRole
        {
            get
            {
                return _targetRole;
            }
            set
            {
                if (Equals(_targetRole, value))
                {
                    return;
                }
                _targetRole = value;
                RaisePropertyChanged("TargetRole");
            }
        }

        /// <summary>
        /// Nullable so that before StartAsync computes it, and after Cleanup, it is null (not yet
        /// known) rather than false (hidden).
        /// </summary>
        private bool? _isChooseButtonVisible;
        public bool? IsChooseButtonVisible
        {
            get
            {
                return _isChooseButtonVisible;
            }
            set
            {
                if (_isChooseButtonVisible == value)
                {
                    return;
                }
                _isChooseButtonVisible = value;
                RaisePropertyChanged("IsChooseButtonVisible");
            }
        }

        private bool _isTargetRoleChoosen;
        public bool IsTargetRoleChoosen
        {
            get
            {
                return _isTargetRoleChoosen;
            }
            set
            {
                if (_isTargetRoleChoosen == value)
                {
                    return;
                }
                _isTargetRoleChoosen = value;
                RaisePropertyChanged("IsTargetRoleChoosen");
            }
        }

        public TargetRoleDetailViewModel(ISession session, ITargetRoleService targetRoleService)
        {
            _session = session;
            _targetRoleService = targetRoleService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            if (_session.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                // The DirectTeam view uses the per-user lookup, while other views use the general
                // lookup; both take the session's TargetRoleId.
                var result = await _targetRoleService.GetTargetRoleForUser(_session.TargetRoleId);
                // TargetRole is assigned only through OnSuccess, so a failed call leaves it
                // unchanged by this code.
                ManageApiResponses(result, new CallbackManager<TargetRole>
                {
                    OnSuccess = obj => TargetRole = obj,
                });
            }
            else
            {
                var result = await _targetRoleService.GetTargetRole(_session.TargetRoleId);
                ManageApiResponses(result, new CallbackManager<TargetRole>
                {
                    OnSuccess = obj => TargetRole = obj,
                });
            }

            // Visible only when a role was loaded, the current user does not already hold a role
            // with the same Id, and the view is not DirectTeam. For example, a loaded role with Id
            // 7 and a user holding Ids 3 and 7 gives false.
            IsChooseButtonVisible = TargetRole != null && !_session.CurrentUser.TargetRole.Any(a => a.Id == TargetRole.Id) && _session.AccountView != Model.Enum.AccountViewTypeEnum.DirectTeam;
        }

        public async Task Select()
        {
            // SelectTargetRole takes no argument, so the loaded TargetRole is not passed from
            // here.
            await CallApi(new CallbackManager<Entities.Model.Model>()
            {
                ApiCall = async () => await _targetRoleService.SelectTargetRole(),
                OnSuccess = SelectOnSuccess,
                OnError = OnErrorBase
            });
        }
        private void SelectOnSuccess(Entities.Model.Model obj)
        {
            OnSuccessBase(obj);
            // Set only after the base success handling has run.
            IsTargetRoleChoosen = true;
        }

        public override void Cleanup()
        {
            base.Cleanup();
            IsChooseButtonVisible = null;
            IsTargetRoleChoosen = false;
            TargetRole = null;
        }
    }
}
