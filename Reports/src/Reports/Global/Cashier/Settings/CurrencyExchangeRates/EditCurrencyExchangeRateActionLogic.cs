/*
 * Runs an edit session for currency exchange rate settings. Call fills the shared bean, shows the
 * form, and then loads every currency's settings asynchronously. LoadingCompleted keeps a working
 * list plus a deep-copied baseline for each currency. Save sends the selected settings and
 * replaces the baseline with the server's result. UpdateRate asks a provider for a fresh rate.
 * Pending provider requests are tracked in updateRateCalls under a lock, which Save, UpdateRate
 * and UpdateRateCompleted all take. Save can abort a pending request, and the completion handler
 * then stays silent for it, so each request reports through OnUpdateRateCompleted at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class EditCurrencyExchangeRateActionLogic
    {
        private readonly IServer server;
        private readonly BLBaseGUID selectedCurrencyId;
        
        /// The key consists of identification data for calling the update's rate method,
        /// and the value consists of input data and stores a link between incoming information and
        /// identification data required for processing this information in the future.
        private readonly Dictionary<CasinoServiceMethodCall, BLCurrencyExchangeRateSettings> updateRateCalls;
        /// <summary>
        /// Handed to the form in Call; the form and this class share all of its state.
        /// </summary>
        private readonly CurrencyExchangeRateBean bean = new CurrencyExchangeRateBean();

        public EditCurrencyExchangeRateActionLogic(BLBaseGUID selectedCurrencyId, IServer server)
        {
            this.server = server;
            this.selectedCurrencyId = selectedCurrencyId;

            // Wired in the constructor so the commands exist before the form is shown.
            bean.Save = Save;
            bean.UpdateRate = UpdateRate;

            updateRateCalls = new Dictionary<CasinoServiceMethodCall, BLCurrencyExchangeRateSettings>();
        }

        public void Call()
        {
            BLSessionData sessionString = SessionDataCache.Instance[server];

            bean.DefaultCurrencyId = sessionString.Options.DefaultCurrencyId;
            // The default currency name is taken from the "DYID_CURRENCY" dictionary of the
            // server, indexed by the default currency id.
            bean.DefaultCurrencyName = AllDictionaries.Instance.GetDictionary("DYID_CURRENCY", server)[
                bean.DefaultCurrencyId];
            bean.DefaultCurrencyCode = sessionString.GetCurrencyCode(bean.DefaultCurrencyId);
            bean.CurrencyRateRetrivers = sessionString.RateRetrivers;

            EditCurrencyExchangeRateForm form = new EditCurrencyExchangeRateForm(bean);
            // The form appears before any settings are loaded; it learns of the data through
            // OnLoadCompleted.
            form.Show();

            // Takes no arguments; each returned object is read as a
            // BLCurrencyExchangeRateSettings.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_FOR_EDIT, server, new object[0], typeof(BLCurrencyExchangeRateSettings), LoadingCompleted);
        }

        private void Save()
        {
            BLCurrencyExchangeRateSettings setting = bean.SelectedSettings;
            BLCurrencyExchangeRateSettings baseSetting = bean.BaseSettingsByCurrency[setting.CurrencyId];

            // Only changes to auto-update, retriever name or base rate cancel pending provider
            // requests; changes to the multiplier or factors alone do not.
            if (setting.AutoUpdatable != baseSetting.AutoUpdatable
                || setting.RetriverName != baseSetting.RetriverName
                || setting.Rate.Rate != baseSetting.Rate.Rate)
            {
                bool isOnUpdateRateCompletedHasCalled = false;

                lock (updateRateCalls)
                {
                    // The loop runs over a copy, so entries can be removed while it runs.
                    foreach (var call in updateRateCalls.ToList())
                    {
                        // Matches by reference, so only requests started for this exact settings
                        // instance are aborted.
                        if (ReferenceEquals(call.Value, setting))
                        {
                            call.Key.Abort();
                            // Removing the entry makes UpdateRateCompleted find nothing pending
                            // for this call and report nothing.
                            updateRateCalls.Remove(call.Key);
                            isOnUpdateRateCompletedHasCalled = true;
                        }
                    }
                }

                if (isOnUpdateRateCompletedHasCalled)
                {
                    // Invoked outside the lock, once for all aborted requests, reported as a
                    // failure with rate 0.
                    bean.OnUpdateRateCompleted?.Invoke(false, setting, 0);
                }
            }

            // The save is sent even when nothing differs from the baseline.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CURRENCY_EXCHANGE_RATES, server, 
                new object[] { setting.CreateTransport() }, typeof(BLCurrencyExchangeRateSettings), SavingCompleted);
        }

        private void UpdateRate()
        {
            BLCurrencyExchangeRateSettings setting = bean.SelectedSettings;

            // Asks the named retriever for the currency's rate; the reply is read as a
            // BLCurrencyExchangeRate.
            CasinoServiceMethodCall call =
                new CasinoServiceMethodCall(MethodIdCM.GET_CURRENCY_EXCHANGE_RATE_FROM_PROVIDER,
                    new object[] { setting.RetriverName, setting.CurrencyId.GetGuid() },
                    typeof(BLCurrencyExchangeRate), server);

            lock (updateRateCalls)
            {
                // Registered before the call starts so that even a very fast completion finds it
                // pending.
                updateRateCalls.Add(call, setting);
            }

            SimplifiedServiceCall.StartAsync(call, UpdateRateCompleted);
        }

        private void LoadingCompleted(object sender, AsyncCallEventArgs result)
        {
            if (result.IsLoaded)
            {
                // Each load replaces the list and baseline with new collections.
                bean.SettingsList = new List<BLCurrencyExchangeRateSettings>(result.Objects.Count);
                bean.BaseSettingsByCurrency = new Dictionary<BLBaseGUID, BLCurrencyExchangeRateSettings>(result.Objects.Count);

                foreach (BLCurrencyExchangeRateSettings setting in result.Objects)
                {
                    bean.SettingsList.Add(setting);

                    // If no loaded setting matches, SelectedSettings and StartSettings keep their
                    // earlier values.
                    if (setting.CurrencyId.Equals(selectedCurrencyId))
                    {
                        bean.SelectedSettings = setting;
                        bean.StartSettings = setting;
                    }

                    // The baseline is a separate copy, so edits to the listed instance show up as
                    // differences. A duplicate currency id makes Dictionary.Add throw.
                    bean.BaseSettingsByCurrency.Add(setting.CurrencyId, new BLCurrencyExchangeRateSettings(setting));
                }
            }
            
            // Invoked on both success and failure so the form can react either way.
            bean.OnLoadCompleted?.Invoke(result.IsLoaded);
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs result)
        {
            if (result.IsLoaded)
            {
                // Only the first returned object is used; the server's instance itself becomes the
                // new baseline, and the working list is not changed.
                BLCurrencyExchangeRateSettings newSetting = result.Objects.Cast<BLCurrencyExchangeRateSettings>().First();

                bean.BaseSettingsByCurrency[newSetting.CurrencyId] = newSetting;
            }
            
            bean.OnSaveCompleted?.Invoke(result.IsLoaded);
        }

        private void UpdateRateCompleted(object sender, AsyncCallEventArgs result)
        {
            // The sender is the same call object that UpdateRate used as the dictionary key.
            CasinoServiceMethodCall call = (CasinoServiceMethodCall) sender;
            BLCurrencyExchangeRateSettings setting;
            bool isPending;

            lock (updateRateCalls)
            {
                // Removal after lookup ensures a late second notification for the same call finds
                // nothing.
                isPending = updateRateCalls.TryGetValue(call, out setting);
                updateRateCalls.Remove(call);
            }

            if (isPending)
            {
                if (result.IsLoaded)
                {
                    // Single requires exactly one returned rate; only its Rate is passed on, and
                    // its multiplier and factors are dropped.
                    decimal newRate = result.Objects.Cast<BLCurrencyExchangeRate>().Single().Rate;

                    bean.OnUpdateRateCompleted?.Invoke(true, setting, newRate);
                }
                else
                {
                    bean.OnUpdateRateCompleted?.Invoke(false, setting, 0);
                }
            }

            // Logic errors are shown even when the call was aborted and nothing else was reported.
            if (result.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(result.LogicErrors);
            }
        }
    }
}
