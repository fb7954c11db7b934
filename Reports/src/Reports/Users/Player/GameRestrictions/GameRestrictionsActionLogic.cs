/*
 * Runs the edit of one player's game limits: it reads them from the server, converts them to
 * models, shows them in GameRestrictionsForm and, after OK on an editable form, sends every period
 * limit back as changes and reloads the report. ToModel and ToChange are the two halves of one id
 * mapping, where each wire id is one more than its enum value, and TypeId is shared with the form
 * to look up type names. Each Call is independent; the fields only carry the player, server,
 * report and read-only flag into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    /// <summary>
    /// Loads a player's limits, shows them in the limits editor and, unless read-only, saves the
    /// changed chips and time limits and reloads the report.
    /// </summary>
    internal class GameRestrictionsActionLogic
    {
        private readonly BLPublicPlayerInfo player;
        private readonly IServer server;
        private readonly IReportContext reportContext;
        /// <summary>
        /// With isReadonly set the form only shows the limits and Call never saves, even if the
        /// dialog returns OK.
        /// </summary>
        private readonly bool isReadonly;

        public GameRestrictionsActionLogic(BLPublicPlayerInfo player, IServer server, IReportContext reportContext, bool isReadonly)
        {
            this.player = player;
            this.server = server;
            this.reportContext = reportContext;
            this.isReadonly = isReadonly;
        }

        /// <summary>
        /// Errors are reported here, as async void cannot pass them to the caller.
        /// </summary>
        public async void Call()
        {
            try
            {
                TGuid playerGuid = player.Guid.CreateTransport();
                // The server takes an array of player GUIDs; here it holds only this player.
                AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_GAME_RESTRICTIONS, server,
                    new object[] { new[] { playerGuid } }, typeof(TGameRestriction));
                // When the call did not load, nothing is shown; exceptions go to the catch below
                // instead.
                if (!args.IsLoaded)
                    return;
                // Reply objects of any other type are dropped by OfType.
                List<BaseGameRestriction> limits = args.Objects.OfType<TGameRestriction>().Select(ToModel).ToList();
                using (var form = new GameRestrictionsForm(player.Login, limits,
                    AllDictionaries.Instance.GetDictionary(DictionariesEnum.SYNTH_RESTRICTION_TYPE, server), isReadonly))
                {
                    // isReadonly is checked again here, so a read-only form never leads to a save.
                    if (form.ShowDialog() != DialogResult.OK || isReadonly)
                        return;
                    // All period limits are sent, not just the edited ones; session limits never
                    // are, as the form returns only GameRestriction lines.
                    TGameRestrictionChange[] changes = form.GetChangedRestrictions().Select(ToChange).ToArray();
                    AsyncCallEventArgs saved = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_GAME_RESTRICTIONS, server,
                        new object[] { playerGuid, changes }, typeof(TGameRestrictionChange));
                    // The report reloads only after the server took the changes; with no
                    // reportContext nothing reloads.
                    if (saved.IsLoaded)
                        reportContext?.ReloadReport();
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        // The wire's type and period ids count the members of GameRestrictionType and
        // GameRestrictionPeriodType from 1; no period is None.
        private static BaseGameRestriction ToModel(TGameRestriction transport)
        {
            // Example: a type id whose Low is 3 becomes the enum member with value 2.
            var type = (GameRestrictionType)(TLConverterBase.GetBaseGUID(transport.type).Low - 1);
            TLimitsOnPokerSessionsGameRestriction sessions = transport.limitsOnPokerSessions;
            if (sessions != null)
                return new LimitsOnPokerSessionsGameRestriction(type, transport.setOnDate)
                {
                    Cooldown = sessions.cooldown,
                    CooldownFinishDate = sessions.cooldownFinishDate,
                    CooldownPeriod = sessions.cooldownPeriod,
                    CooldownPeriodLeft = sessions.cooldownPeriodLeft,
                    Deleting = sessions.deleting,
                    LossAmount = sessions.lossAmount.GetMoneyNullable(),
                    LossAmountLeft = sessions.lossAmountLeft.GetMoneyNullable(),
                    LossFinishDate = sessions.lossFinishDate,
                    LossPeriod = sessions.lossPeriod,
                    LossPeriodLeft = sessions.lossPeriodLeft
                };
            // A missing period becomes None, which ToChange turns back into a null period.
            var period = transport.period == null ? GameRestrictionPeriodType.None
                : (GameRestrictionPeriodType)(TLConverterBase.GetBaseGUID(transport.period).Low - 1);
            // The period travels to the form and back as its enum name, which ToChange parses
            // again.
            return new GameRestriction(transport.setOnDate, type, period.ToString())
            {
                ChipsLimit = transport.chipsLimit.GetMoneyNullable(),
                TimeLimit = transport.timeLimit,
                Name = transport.name
            };
        }

        /// <summary>
        /// Reverse of the mapping in ToModel: the member with value 0 gives BLBaseGUID(0, 1).
        /// </summary>
        public static BLBaseGUID TypeId(GameRestrictionType type) => new BLBaseGUID(0L, (long)type + 1);

        // A limit is named by its type and period, as a player holds one limit of each.
        private static TGameRestrictionChange ToChange(GameRestriction limit)
        {
            // Enum.Parse throws for a name that is no member; PeriodName here comes from the
            // ToString in ToModel.
            var period = (GameRestrictionPeriodType)Enum.Parse(typeof(GameRestrictionPeriodType), limit.PeriodName);
            return new TGameRestrictionChange
            {
                type = TypeId(limit.Type).CreateTransport(),
                period = period == GameRestrictionPeriodType.None ? null : new BLBaseGUID(0L, (long)period + 1).CreateTransport(),
                chipsLimit = limit.ChipsLimit.PrepareMoney(),
                timeLimit = limit.TimeLimit
            };
        }
    }
}
