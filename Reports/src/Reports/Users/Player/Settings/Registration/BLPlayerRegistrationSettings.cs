/*
 * Displays a player's registration settings and defines the actions that mark phones and emails as
 * verified. The row constructor builds a data verification summary that includes only the
 * notification features enabled on the server, and converts the avatar packs for new players. A
 * properties descriptor renders that avatar list as HTML. The two confirm actions keep only
 * selected players that still need verifying, ask for confirmation with a single or a multi
 * message, and send the players' GUIDs to the server asynchronously. The edit action opens the
 * registration settings editor for the player user type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration
{
    [ClassVersion("1.13")]
    internal class BLPlayerRegistrationSettings : BLRegistrationSettings
    {
        protected BLPlayerRegistrationSettings()
        {
        }

        protected BLPlayerRegistrationSettings(TRegistrationSettings transport, IServer server)
            : base(transport, server)
        {
            // Starts with no lines and adds one line per enabled notification feature, so a server
            // with neither feature gets no line at all.
            var protection = new List<string>();
            if (FeatureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server))
                protection.Add($"Email verification is {GetStatusString(transport.emailConfirmation)}");

            if (FeatureManager.HasFeature(new Feature(FeatureKeys.SMS_NOTIFICATION), server))
                protection.Add($"Phone verification is {GetStatusString(transport.phoneVerification)}");

            // With both features on and only email confirmation set, this gives "Email
            // verification is enabled" and "Phone verification is disabled" on two CRLF-separated
            // lines; with neither feature on it is an empty string.
            Protection = string.Join("\r\n", protection);

            // Converts the transport avatar packs into AvatarsPackItem objects once, at
            // construction time.
            RegistrationAvatar = AvatarsPackItemTransportConverter.Create(transport.avatarsPacksForNewPlayers, server);
        }

        [DisplayText("Data verification")]
        [CommonCategory]
        [MemoString]
        [Feature(FeatureOperator.OR, FeatureKeys.EMAIL_NOTIFICATION, FeatureKeys.SMS_NOTIFICATION)]
        public string Protection { get; }

        [DisplayText("Registration avatar")]
        [CommonCategory]
        public IReadOnlyList<AvatarsPackItem> RegistrationAvatar { get; }

        private static string GetStatusString(bool enabled)
        {
            return !enabled ? "disabled" : "enabled";
        }

        public override string[] GetOrderProperties()
        {
            // Faces, PlayerPasswordStrengthThreshold and RegistrationFieldMemo come from the base
            // class; their order here sets the display order.
            return new[]
            {
                nameof(Faces), nameof(Protection), nameof(RegistrationAvatar), nameof(PlayerPasswordStrengthThreshold),
                nameof(RegistrationFieldMemo)
            };
        }
    }

    internal class ConfirmPhoneNumberAction : SimpleReportAction<BLPlayerSummaryInfo>
    {
        /// <summary>
        /// The permission is supplied by whoever registers the action, so one class can be
        /// registered under different permissions.
        /// </summary>
        public ConfirmPhoneNumberAction(string permission)
        {
            Permission = permission;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return "Mark phone as verified";
        }

        protected override IReadOnlyList<BLPlayerSummaryInfo> GetExecutableObjects(
            IEnumerable<BLPlayerSummaryInfo> objects, IServer server)
        {
            // Keeps only players who have a phone number that is not yet confirmed and who are not
            // deleted, so a selection where every player is already confirmed yields an empty
            // list.
            return objects
                .Where(info =>
                    !string.IsNullOrEmpty(info.Phone.Number) &&
                    info.Phone.Confirmed == false &&
                    info.Status != PlayerStatus.Deleted)
                .ToList();
        }

        protected override string GetSingleMessage(BLPlayerSummaryInfo info)
        {
            return $"Mark phone '{info.Phone.Number}' as verified for player {info.Player.Account}?";
        }

        protected override string GetMultiMessage(IReadOnlyList<BLPlayerSummaryInfo> objects)
        {
            return $"Mark phones as verified for {objects.Count} selected players?";
        }

        protected override void Execute(IReadOnlyList<BLPlayerSummaryInfo> objects, IServer server)
        {
            // Sends the filtered players' GUIDs in a single asynchronous call, together with the
            // two summary-info types.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.MARK_PLAYERS_PHONES_AS_VERIFIED, server,
                new object[] {objects.PrepareGUIDArray()}, [typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer)]);
        }
    }

    internal class ConfirmPlayerEmailAction : SimpleReportAction<BLPlayerSummaryInfo>
    {
        public ConfirmPlayerEmailAction(string permission)
        {
            Permission = permission;
        }

        public override string GetCaption()
        {
            return "Mark email as verified";
        }

        protected override string Permission { get; }

        protected override IReadOnlyList<BLPlayerSummaryInfo> GetExecutableObjects(
            IEnumerable<BLPlayerSummaryInfo> objects, IServer server)
        {
            // Works the same way as the phone filter: the player needs a non-empty, unconfirmed
            // email and must not be deleted.
            return objects
                .Where(info =>
                    !string.IsNullOrEmpty(info.Player.Email) &&
                    info.Player.EmailConfirmed == false &&
                    info.Status != PlayerStatus.Deleted)
                .ToList();
        }

        protected override string GetSingleMessage(BLPlayerSummaryInfo info)
        {
            var user = info.Player;
            // Pending players get a prompt saying the email confirmation will also activate them;
            // all other players get the plain prompt.
            return string.Format(info.Status == PlayerStatus.Pending
                ? $"Mark email '{user.Email}' as verified for player {user.Account} and activate player?"
                : $"Mark email '{user.Email}' as verified for player {user.Account}?", user.Email, user.Account);
        }

        protected override string GetMultiMessage(IReadOnlyList<BLPlayerSummaryInfo> objects)
        {
            return $"Mark emails as verified for {objects.Count} selected players?";
        }

        protected override void Execute(IReadOnlyList<BLPlayerSummaryInfo> objects, IServer server)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CONFIRM_PLAYERS_EMAILS, server,
                new object[] {objects.PrepareGUIDArray()}, [typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer)]);
        }
    }

    internal class EditPlayerRegistrationSettingsAction : EditRegistrationSettingsAction
    {
        protected override string Permission => "Edit player registration settings";

        protected override void Execute(BLBase selectedObject)
        {
            // Looks up the player user type from the session constants cached for the selected
            // object's server, then opens the editor for that object's Guid.
            new RegistrationSettingsActionLogic(SessionDataCache.Instance[selectedObject.Server].Constants.UserTypes.
                    Player, selectedObject.Guid,
                selectedObject.Server).Call();
        }
    }

    internal class RegistrationSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<
        BLPlayerRegistrationSettings>
    {
        public override void Configure()
        {
            // Replaces the default rendering of RegistrationAvatar with a formatted HTML memo.
            WithProperty(report => report.RegistrationAvatar)
                .HasValueFormatter<string>(FormatAvatars)
                .AsHtml()
                .AsMemo();
        }

        private static string FormatAvatars(IReadOnlyList<AvatarsPackItem> items, BLPlayerRegistrationSettings report)
        {
            // An empty list shows "Not set"; two items show as their formatted names joined by a
            // single <br>.
            if (!items.Any())
                return "Not set";

            return string.Join("<br>", items.Select(item => item.FormatName()));
        }
    }
}
