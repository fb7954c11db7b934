/*
 * Opens the windfall jackpot adjustment window and handles its server calls. Call first collects
 * session constants, the game wallet names and a currency code for each wallet into the shared
 * bean. It then shows the form through a presenter and starts an asynchronous load of the jackpot.
 * The load callback fills the bean and reports to the presenter through bean.OnLoad. Save and
 * EditPokerWindfallSettings reach the presenter as delegates on the bean, so they rely on the
 * repository and jackpot set up by an earlier Call and load. After a save, OnSaved reports the
 * outcome to outside listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    internal class WindfallJackpotActionLogic
    {
        /// <summary>
        /// Shared with the presenter; the constructor puts this class's Save and
        /// EditPokerWindfallSettings on it so the presenter can call back without referencing this
        /// class.
        /// </summary>
        private readonly WindfallJackpotBean bean;
        private readonly IServer server;
        private BLConstants constants;
        private JackpotRepository jackpotRepository;
        private BLSessionData sessionData;
        private BLWindfallJackpot windfallJackpot;

        /// <summary>
        /// Raised after every save completes, with the success flag and the first changed jackpot,
        /// or null when the save failed or returned no changed objects.
        /// </summary>
        public event Action<bool, BLJackpotInfo> OnSaved;

        public WindfallJackpotActionLogic(IServer server)
        {
            this.server = server;
            bean = new WindfallJackpotBean
            {
                Save = Save,
                EditPokerWindfallSettings = EditPokerWindfallSettings
            };
        }

        public void Call(BLJackpotInfo jackpot)
        {
            // The cast assumes the settings are BLWindfallJackpotSettings; any other settings type
            // throws InvalidCastException here.
            BLBaseGUID windfallSettingId = ((BLWindfallJackpotSettings)jackpot.JackpotSettings).WindfallSettingsId;
            Call(windfallSettingId);
        }

        public void Call(BLBaseGUID windfallSettingId)
        {
            // A new repository is created on each Call, and Save later sends through this same
            // instance.
            jackpotRepository = new JackpotRepository(server);

            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;
            bean.WalletTypes = sessionData.GetWalletNames(WalletAttributes.Games);
            bean.CurrencyCodes = new Dictionary<BLBaseGUID, string>();

            // Stores one currency code per wallet key, so the presenter can look up both name and
            // currency by the jackpot's WalletId.
            foreach (BLBaseGUID walletId in bean.WalletTypes.Keys)
            {
                bean.CurrencyCodes.Add(walletId, sessionData.GetWalletCurrencyCode(walletId));
            }

            // The presenter is built before the load request starts, so its constructor has
            // already set bean.OnLoad when the callback fires.
            var view = new WindfallJackpotForm();
            var presenter = new WindfallJackpotPresenter(view, bean);
            presenter.Show();

            jackpotRepository.GetWindfallJackpot(windfallSettingId, LoadWindfallJackpotCompleted);
        }

        private void LoadWindfallJackpotCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // Only the first loaded object is used; a successful load with no objects would
                // throw here.
                windfallJackpot = eventArgs.Objects.Cast<BLWindfallJackpot>().First();
                bean.WindfallJackpot = windfallJackpot;

                BLTourneySettingsStatuses statuses = constants.TourneySettingsStatuses;
                BLBaseGUID windfallSettingsStatusId = windfallJackpot.WindfallJackpotSettings.WindfallStatus;
                // Settings count as editable only in the Virgin or Closed status; any other status
                // leads EditPokerWindfallSettings to open them for viewing only.
                bean.WindfallSettingsEdited = statuses.Virgin.Equals(windfallSettingsStatusId) || statuses.Closed.Equals(windfallSettingsStatusId);
            }
            
            // Called on success and on failure, so the form always learns the outcome; on failure
            // the bean's jackpot is left as it was.
            bean.OnLoad?.Invoke(eventArgs.IsLoaded);
        }

        private void EditPokerWindfallSettings()
        {
            BLBaseGUID windfallSettingsId = windfallJackpot.WindfallJackpotSettings.WindfallSettingsId;
            var windfallSettingsActionLogic = new PokerWindfallSettingsActionLogic(server);

            if (bean.WindfallSettingsEdited)
            {
                windfallSettingsActionLogic.Edit(windfallSettingsId);
            }
            else
            {
                windfallSettingsActionLogic.View(windfallSettingsId);
            }
        }

        private void Save()
        {
            // By now the presenter has written the new CurrentAmount into windfallJackpot and the
            // user's text into bean.Comment.
            jackpotRepository.SetJackpot(windfallJackpot, bean.Comment, SaveWindfallJackpotCompleted);
        }

        private void SaveWindfallJackpotCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            bool savedSuccessfully = eventArgs.IsLoaded;
            // The form closes on success or re-enables its save button on failure.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);

            BLJackpotInfo savedJackpot = null;

            // A save can succeed yet return no changed objects, in which case listeners get null.
            if (savedSuccessfully && eventArgs.ChangedObjects.Any())
            {
                savedJackpot = eventArgs.ChangedObjects.Cast<BLJackpotInfo>().First();
            }

            OnSaved?.Invoke(savedSuccessfully, savedJackpot);
        }
    }
}
