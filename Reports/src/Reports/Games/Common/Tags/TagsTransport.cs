/*
 * Runs the tag-editing flow for one poker table group or one tournament setting. The public
 * constructors choose the server method that saves tags, and the private constructor stores the
 * setting's server and Guid and seeds a shared TagsBean. Call shows the edit form, then loads the
 * tags already in use in the background. The form talks back through the bean: its Save delegate
 * sends the comma-separated tags to the server, and the loaded and saved outcomes are reported
 * through the bean's callbacks.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    internal class EditTagsActionLogic
    {
        private readonly IServer server;
        private readonly MethodId methodId;
        private readonly BLBaseGUID settingId;
        private readonly TagsBean bean;
        private readonly UsedTagsRepository usedTagsRepository;

        public EditTagsActionLogic(PokerBoostPoolsReport tableGroup) : this(tableGroup.Tags, tableGroup, MethodIdCM.UPDATE_TABLE_GROUP_TAGS)
        {
        }

        public EditTagsActionLogic(BLBaseTournamentSettingReport tournament) : this(tournament.Tags, tournament,MethodIdCM.UPDATE_POKER_TOURNAMENT_SETTINGS_TAGS)
        {
        }

        /// <summary>
        /// The bean starts with the current tags formatted as text, and its Save delegate points at
        /// this instance's Save method.
        /// </summary>
        private EditTagsActionLogic(BLStrings tags, BLBase setting, MethodId methodId)
        {
            server = setting.Server;
            usedTagsRepository = new UsedTagsRepository(server);
            settingId = setting.Guid;
            this.methodId = methodId;
            bean = new TagsBean
            {
                Tags = StringsListPropertyDescriptor.FormatTags(tags),
                Save = Save
            };
        }

        public void Call()
        {
            new EditTagsForm(bean).Show();
            // The form appears before the used-tags list arrives. OnUsedTagsLoaded fills the bean
            // only on success, but it always invokes the callback with the outcome so the form can
            // react either way.
            usedTagsRepository.LoadUsedTags().HandledContinueWith(OnUsedTagsLoaded);
        }

        private void OnUsedTagsLoaded(ListCallResult<string> result)
        {
            var loaded = result.IsLoaded;
            if (loaded)
            {
                bean.UsedTags = result.Value;
            }

            bean.OnUsedTagsLoaded?.Invoke(loaded);
        }

        private void Save()
        {
            // The edited text is split on commas by SplitAndTrim. The setting Guid and tag list
            // are then sent asynchronously, using whichever method id the constructor chose.
            var tags = new BLStrings(StringUtils.SplitAndTrim(bean.Tags, ','));
            SimplifiedServiceCall.AsyncCall(methodId, server, new object[] { TLConverter.PrepareGuid(settingId), tags.CreateTransport() }, OnSavingCompleted);
        }

        private void OnSavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // Only the success flag reaches the form; the rest of the event data is not passed on.
            bean.OnSavingCompleted?.Invoke(eventArgs.IsLoaded);
        }
    }
}
