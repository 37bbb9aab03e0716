// Stand-in for the ValvoZo backend: enrolment, sign-in, translations, maintenance, users,
// notifications, settings, push notifications, FAQ and external content.
using System;
using System.Linq;
using System.Text;
using ValvoZo.Crypto;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Entities.Request.Login;
using ValvoZo.Shared.Entities.Request.Notification;
using ValvoZo.Shared.Entities.Request.PushNotification;
using ValvoZo.Shared.Entities.Request.Settings;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.External.Job;
using ValvoZo.Shared.Entities.Response.External.News;
using ValvoZo.Shared.Entities.Response.Faq;
using ValvoZo.Shared.Entities.Response.Maintenance;
using ValvoZo.Shared.Entities.Response.Notification;
using ValvoZo.Shared.Entities.Response.PushNotification;
using ValvoZo.Shared.Entities.Response.Settings;
using ValvoZo.Shared.Entities.Response.TargetRole;
using ValvoZo.Shared.Entities.Response.Translation;
using ValvoZo.Shared.Entities.Response.User;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils.Extensions;

namespace ValvoZo.Api
{
    public sealed partial class Backend
    {
        private void MapAccount()
        {
            Map("POST", ApisEnum.DefineToken, DefineToken);
            Map("POST", ApisEnum.Login, Login);
            Map("GET", ApisEnum.Translation, c => new TranslationResponse { Result = c.Store.LanguageFor(c.Args[0]).Translations });
            // The platform is a MaintenancePlatformEnum name; the flag is the same for every platform.
            Map("POST", ApisEnum.PostPlatform, c => Enum.TryParse<MaintenancePlatformEnum>(c.Args[0], out _) ? new MaintenanceResponse { IsMaintenance = c.Store.Maintenance } : throw new ApiError(Keys.NotFound));
            Map("GET", ApisEnum.GetMaintenancePlatform, c => new MaintenanceResponse { IsMaintenance = c.Store.Maintenance });

            Map("GET", ApisEnum.GetCurrentUser, c => c.Store.UserReply(c.Me));
            Map("GET", ApisEnum.GetUser, c => c.Store.UserReply(c.UserArg(0)));
            Map("GET", ApisEnum.GetUsers, c => Users(c, c.Store.Users, c.Args[0]));
            // Serves GetManagedPeople too: the same address without the filter.
            Map("GET", ApisEnum.GetManagedPeopleWithFilter, c => Users(c, c.Store.Reports(c.Me.Id), c.Args[0]));
            Map("GET", ApisEnum.GetAssignmentTeamManagedPeople, c => Users(c, c.Store.Users.Where(u => c.Store.Assignments.Any(a => a.ManagerId == c.Me.Id && a.UserId == u.Id)), null));
            Map("GET", ApisEnum.GetDemandsTargetRoles, c => new TargetRoleListResponse { Result = c.Store.UserReply(c.Me).TargetRole });

            Map("GET", ApisEnum.ListNotifications, c => new NotificationListResponse
            {
                Result = c.Store.Notifications.Where(n => n.RecipientId == c.Me.Id).OrderByDescending(n => n.Date).Select(c.Store.NotificationReply).ToList()
            });
            Map("PUT", ApisEnum.ReadNotification, c =>
            {
                var id = c.Read<NotificationRequest>().Id;
                Store.Find(c.Store.Notifications, n => n.Id == id && n.RecipientId == c.Me.Id).Read = true;
                return new Response { Message = Keys.MarkedAsRead };
            });
            Map("GET", ApisEnum.GetNbUnReadNotifications, c => new NotificationCountResponse { NbUnread = c.Store.Notifications.Count(n => n.RecipientId == c.Me.Id && !n.Read) });
            Map("PUT", ApisEnum.MarkAllAsRead, c =>
            {
                foreach (var notification in c.Store.Notifications.Where(n => n.RecipientId == c.Me.Id && (string.IsNullOrEmpty(c.Args[0]) || n.Destination == c.Args[0])))
                {
                    notification.Read = true;
                }

                return new Response { Message = Keys.MarkedAsRead };
            });

            Map("GET", ApisEnum.GetNotificationsSettings, NotificationSettings);
            Map("PUT", ApisEnum.PutNotificationsSettings, c =>
            {
                var request = c.Read<NotificationSettingRequest>();
                c.Store.NotificationSettings.RemoveAll(s => s.UserId == c.Me.Id && s.Section == request.Section && s.Subject == request.Subject && s.Format == request.Format);
                c.Store.NotificationSettings.Add(new NotificationSettingRecord { UserId = c.Me.Id, Section = request.Section, Subject = request.Subject, Format = request.Format, IsActive = request.IsActive });
                return new Response { Message = Keys.SettingsSaved };
            });
            Map("GET", ApisEnum.GetLanguagesSettings, c => new LanguageSettingsListResponse { Result = c.Store.Languages.Select(l => new LanguageSettingsResponse { LanguageCode = l.Code }).ToList() });
            Map("PUT", ApisEnum.PutLanguagesSettings, c =>
            {
                c.Me.Language = Store.Find(c.Store.Languages, l => string.Equals(l.Code, c.Args[0], StringComparison.OrdinalIgnoreCase)).Code;
                return new Response { Message = Keys.SettingsSaved };
            });

            Map("POST", ApisEnum.RegisterPushNotifications, c =>
            {
                c.Me.PushToken = c.Read<PushNotificationRegisterRequest>().Token;
                return new Response();
            });
            Map("GET", ApisEnum.GetPushNotifications, SilentIntervals);
            Map("PUT", ApisEnum.UpdatePredefinedPushNotifications, c =>
            {
                var id = Store.Find(c.Store.PushIntervals, i => i.Id == c.Read<PushNotificationPredefinedRequest>().IdPushInterval).Id;
                if (!c.Me.SilentIntervals.Remove(id)) c.Me.SilentIntervals.Add(id);
                return new Response { Message = Keys.SettingsSaved };
            });
            Map("PUT", ApisEnum.UpdateCustomPushNotifications, c =>
            {
                var request = c.Read<PushNotificationCustomRequest>();
                c.Me.SilentCustom = new SilentCustomRecord { IsChecked = request.IsChecked, Start = request.StartDate, End = request.EndDate };
                return new Response { Message = Keys.SettingsSaved };
            });

            Map("GET", ApisEnum.FaqSearch, c => new FaqListResponse
            {
                Result = c.Store.Faqs.Where(f => string.IsNullOrEmpty(c.Args[0]) || (f.Question + " " + f.Answer).Contains(c.Args[0], StringComparison.OrdinalIgnoreCase)).ToList()
            });
            Map("GET", ApisEnum.FaqGetQuestion, c => Store.Find(c.Store.Faqs, f => f.IdQuestion == c.Id(0)));
            Map("PUT", ApisEnum.FaqReadQuestion, c =>
            {
                var id = Store.Find(c.Store.Faqs, f => f.IdQuestion == c.Id(0)).IdQuestion;
                if (!c.Me.FaqRead.Contains(id)) c.Me.FaqRead.Add(id);
                return new Response { Message = Keys.MarkedAsRead };
            });

            Map("GET", ApisEnum.GetExternalNews, c => new ExternalNewsListResponse { Result = c.Store.News });
            Map("GET", ApisEnum.GetExternalJobs, c => new ExternalJobListResponse { Result = c.Store.Jobs });
        }

        /// <summary>
        /// The masked token is the user's token XOR the device salt: the salt comes back as token
        /// XOR masked, and its first byte must be the Key the device sent. The salt is kept for
        /// the user's logins.
        /// </summary>
        private static Response DefineToken(Call c)
        {
            var request = c.Read<TokenRequest>();
            var masked = request.Token?.ToByteArray();
            var user = masked == null ? null : c.Store.Users.FirstOrDefault(u =>
                string.Equals(u.Corp, request.corpId, StringComparison.OrdinalIgnoreCase)
                && u.Token.ToByteArray().Length == masked.Length
                && string.Equals(CryptoHelper.Xor(u.Token.ToByteArray(), masked).ToHexaString().Substring(0, 2), request.Key, StringComparison.OrdinalIgnoreCase));
            if (user == null) throw new ApiError(Keys.TokenInvalid);
            user.Salt = CryptoHelper.Xor(user.Token.ToByteArray(), masked).ToHexaString();
            return new Response();
        }

        /// <summary>
        /// The password is the hash of the user's token, the salt kept at enrolment and the PIN;
        /// it is recomputed here. Success binds the session to the user.
        /// </summary>
        private static Response Login(Call c)
        {
            var request = c.Read<LoginRequest>();
            var user = c.Store.Users.FirstOrDefault(u => string.Equals(u.Login, request.Username, StringComparison.OrdinalIgnoreCase));
            if (user?.Salt == null) throw new ApiError(Keys.LoginInvalid);
            var hash = CryptoHelper.GetAuthenticationHash(user.Token.ToByteArray(), user.Salt.ToByteArray(), Encoding.UTF8.GetBytes(user.Pin)).ToHexaString();
            if (!string.Equals(hash, request.Password, StringComparison.OrdinalIgnoreCase)) throw new ApiError(Keys.LoginInvalid);
            c.Session.UserId = user.Id;
            return new Response();
        }

        private static UserListResponse Users(Call c, System.Collections.Generic.IEnumerable<UserRecord> users, string filter)
        {
            return new UserListResponse
            {
                Result = users.Where(u => string.IsNullOrEmpty(filter) || (u.FirstName + " " + u.LastName + " " + u.Email).Contains(filter, StringComparison.OrdinalIgnoreCase))
                    .Select(u => c.Store.UserReply(u)).ToList()
            };
        }

        /// <summary>
        /// Every subject of every section the user has (team sections only for managers), in both
        /// formats; a combination the user never changed is active. Learnings is not served: the app
        /// has no title for it.
        /// </summary>
        private static Response NotificationSettings(Call c)
        {
            var roles = c.Store.AppRoles(c.Me);
            var sections = Enum.GetValues<NotificationSettingSectionEnum>().Where(s => s == NotificationSettingSectionEnum.MY_ACCOUNT
                || (s == NotificationSettingSectionEnum.DIRECT_TEAM && roles.Contains("direct_team_manager"))
                || (s == NotificationSettingSectionEnum.ASSIGNMENT_TEAM && roles.Contains("assignment_team_manager")));
            return new NotificationSettingsResponse
            {
                Result = sections.ToDictionary(section => section, section => Enum.GetValues<NotificationSettingSubjectEnum>().Where(subject => subject != NotificationSettingSubjectEnum.Learnings).Select(subject => new NotificationSettingsSubjectsResponse
                {
                    Subject = subject,
                    Options = Enum.GetValues<NotificationSettingFormatEnum>().Select(format => new NotificationSettingsFormatsResponse
                    {
                        Format = format,
                        IsActive = c.Store.NotificationSettings.FirstOrDefault(s => s.UserId == c.Me.Id && s.Section == section && s.Subject == subject && s.Format == format)?.IsActive ?? true,
                    }).ToList(),
                }).ToList()),
            };
        }

        private static Response SilentIntervals(Call c)
        {
            var result = c.Store.PushIntervals.Select(i => new PushNotificationIntervalResponse
            {
                IdPushInterval = i.Id,
                Type = i.Type,
                IntervalStart = i.Start,
                IntervalEnd = i.End,
                IsChecked = c.Me.SilentIntervals.Contains(i.Id),
            }).ToList();
            if (c.Me.SilentCustom != null)
            {
                result.Add(new PushNotificationIntervalResponse
                {
                    Type = PushNotificationSilentTypeEnum.CUSTOM,
                    CustomStartDate = c.Me.SilentCustom.Start,
                    CustomEndDate = c.Me.SilentCustom.End,
                    IsChecked = c.Me.SilentCustom.IsChecked,
                });
            }

            return new PushNotificationIntervalListResponse { Result = result };
        }
    }
}
