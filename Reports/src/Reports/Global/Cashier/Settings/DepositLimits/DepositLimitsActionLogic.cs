/*
 * Drives the deposit limits editor window: it builds a DepositLimitsBean, opens a
 * DepositLimitsForm on it, and fills it through asynchronous server calls. Loading first fetches
 * the default limits. When the bean is personal, it then fetches that player's limits and overlays
 * them on the matching rows. The bean's Save delegate points back here and sends the changed rows
 * either as default limits or as a player's updates and deletes. Results return through the bean's
 * OnLoadCompleted and OnSaveCompleted callbacks, and a successful save also reloads the owning
 * report when one was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    class DepositLimitsActionLogic
    {
        private readonly IServer server;
        private readonly IReportContext reportContext;
        /// <summary>
        /// These are the payment system and currency whose row is preselected after loading; either
        /// may be null.
        /// </summary>
        private readonly BLBaseGUID activePaymentSystemId;
        private readonly BLBaseGUID activeCurrencyId;

        /// <summary>
        /// This is kept so that repeated Call invocations reuse the open window instead of creating
        /// another one.
        /// </summary>
        private DepositLimitsForm form;
        private readonly DepositLimitsBean bean = new DepositLimitsBean();

        private DepositLimitsActionLogic(BLUser user, IServer server)
        {
            this.server = server;
            bean.User = user;
            // Invoking Save on the bean runs this instance's Save, which dispatches to SaveDefault
            // or SavePersonal.
            bean.Save = Save;
        }

        public DepositLimitsActionLogic(BLBaseGUID paymentSystemId, BLBaseGUID currencyId, BLUser user, IServer server)
            : this(user, server)
        {
            activePaymentSystemId = paymentSystemId;
            activeCurrencyId = currencyId;
        }

        /// <summary>
        /// The preselection is taken from an existing row's selected payment system and currency.
        /// With a null row nothing is preselected, and with a null report context no report is
        /// reloaded after saving.
        /// </summary>
        public DepositLimitsActionLogic(BLDepositLimits depositLimits, BLUser user, IServer server, IReportContext reportContext)
            : this(null, null, user, server)
        {
            this.reportContext = reportContext;
            if (depositLimits != null)
            {
                activePaymentSystemId = depositLimits.PaymentSystemType.Selected;
                activeCurrencyId = depositLimits.Currency.Selected;
            }
        }

        /// <summary>
        /// This overload leaves bean.User null and has no report to reload after saving.
        /// </summary>
        public DepositLimitsActionLogic(BLDepositLimits depositLimits, IServer server)
            : this(depositLimits, null, server, null)
        {
        }

        public void Call()
        {
            // A live window is only brought to the front; nothing is reloaded, so edits already in
            // it are kept.
            if (form != null && !form.IsDisposed)
            {
                form.BringToFront();
            }
            else
            {
                bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
                var serverAdmin = ServerManager.Instance.GetServer(server.ServerName).Admin;
                // Editing is disabled when the server's admin reports IsFacesAdmin.
                bean.Editable = !serverAdmin.IsFacesAdmin;

                form = new DepositLimitsForm(bean);
                // Load is asynchronous, so the form is shown at once and filled later through the
                // bean's OnLoadCompleted callback.
                Load();
                form.Show();
            }
        }

        private void Load()
        {
            var filter = new BLDepositLimitsFilter(server);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_DEPOSIT_LIMITS, server, new object[] { filter }, typeof(BLDepositLimitsEditable), LoadingCompleted);
        }

        private void LoadPersonalDepositLimits(EventHandler<AsyncCallEventArgs> handler)
        {
            var filter = new BLDepositLimitsFilter(server);
            // The player's GUID is sent as a GUID array and is followed by a filter of the same
            // kind used for the defaults.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_DEPOSIT_LIMITS, server, new object[] { bean.User.Guid.PrepareGUIDArray(), filter }, typeof(BLDepositLimitsEditable), handler);
        }

        private void Save()
        {
            // IsPersonal is read at save time, so it decides which server call receives the edits.
            if (bean.IsPersonal)
            {
                SavePersonal();
            }
            else
            {
                SaveDefault();
            }
        }

        private void SaveDefault()
        {
            var depositLimits = new List<BLDepositLimitsEditable>();
            // Only rows with HasChanges are sent. Their edited values are copied onto the
            // underlying BaseLimit, which is the object that is actually transported.
            foreach (var limit in bean.Limits)
            {
                if (limit.HasChanges)
                {
                    var baseLimit = limit.BaseLimit;

                    baseLimit.MinSingleDepositAmount = limit.MinSingleDepositAmount;
                    baseLimit.MaxSingleDepositAmount  = limit.MaxSingleDepositAmount;
                    baseLimit.DepositsNumberLimit = limit.DepositsNumberLimit;
                    baseLimit.DepositsAmountLimit = limit.DepositsAmountLimit;
                    baseLimit.LimitPeriod = limit.LimitPeriod;

                    depositLimits.Add(baseLimit);
                }
            }

            // When nothing has changed and no deletion of personal settings was requested, the
            // save is reported as succeeded without any server call.
            if (depositLimits.IsEmpty() && !bean.DeletePersonalSettings)
            {
                if (bean.OnSaveCompleted != null)
                {
                    bean.OnSaveCompleted(true);
                }
                return;
            }

            var transportDepositLimits = depositLimits.PrepareBizObjectListToTransportArray<TDepositLimits, BLDepositLimitsEditable>();

            // The DeletePersonalSettings flag is sent alongside the rows, which is why a save with
            // no changed rows still goes out when that flag is set.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_DEPOSIT_LIMITS, server, new object[] { transportDepositLimits, bean.DeletePersonalSettings }, typeof(BLDepositLimits), SavingCompleted);
        }

        private void SavePersonal()
        {
            var args = new BLSetPlayerDepositLimitsArgs(bean.User.Guid);

            foreach (var limit in bean.Limits)
            {
                if (limit.HasChanges)
                {
                    BLDepositLimitsEditable depositLimits;

                    // For a row still backed by a common limit, a new editable object is built for
                    // this user and carries the common row's Guid, instead of modifying the common
                    // object.
                    if (limit.BaseLimit.IsCommon)
                    {
                        depositLimits = new BLDepositLimitsEditable(bean.User, limit.PaymentSystemId, limit.CurrencyId, server) {  Guid = limit.BaseLimit.Guid};
                    }
                    else
                    {
                        depositLimits = limit.BaseLimit;
                    }

                    depositLimits.MinSingleDepositAmount = limit.MinSingleDepositAmount;
                    depositLimits.MaxSingleDepositAmount  = limit.MaxSingleDepositAmount;
                    depositLimits.DepositsNumberLimit = limit.DepositsNumberLimit;
                    depositLimits.DepositsAmountLimit = limit.DepositsAmountLimit;
                    depositLimits.LimitPeriod = limit.LimitPeriod;

                    // Rows marked IsDefault go to the delete list; all other changed rows go to
                    // the update list.
                    if (limit.IsDefault)
                    {
                        args.Deletes.Add(depositLimits);
                    }
                    else
                    {
                        args.Updates.Add(depositLimits);
                    }

                    // The row is rebound to the newly built object so that its BaseLimit matches
                    // what was sent.
                    if (depositLimits != limit.BaseLimit)
                    {
                        limit.ChangeBaseLimit(depositLimits);
                    }
                }
            }

            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_DEPOSIT_LIMITS, server, new object[] { bean.User.Guid, args.CreateTransport() }, typeof(BLDepositLimitsForPlayer), SavingCompleted);
        }

        private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // The list is rebuilt on every successful load, so rows from an earlier load are
                // dropped.
                bean.Limits = new List<DepositLimitsBean.Limit>(eventArgs.Objects.Count);
                foreach (BLDepositLimitsEditable depositLimit in eventArgs.Objects)
                {
                    var limit = new DepositLimitsBean.Limit(depositLimit);
                    bean.Limits.Add(limit);

                    if (limit.PaymentSystemId.Equals(activePaymentSystemId))
                    {
                        // Example: with payment system P and a null currency, the first P row
                        // becomes selected if nothing was selected before, and later P rows are
                        // skipped because SelectedLimit is then set. With currency C given, the
                        // P/C row is chosen.
                        if (limit.CurrencyId.Equals(activeCurrencyId) 
                            || (activeCurrencyId == null && bean.SelectedLimit == null))
                        {
                            bean.SelectedLimit = limit;
                        }
                    }
                }
            }

            // The personal pass runs only after the default rows have loaded, and it raises
            // OnLoadCompleted itself, so the callback fires once on either path.
            if (bean.IsPersonal && eventArgs.IsLoaded)
            {
                LoadPersonalDepositLimits(LoadingPersonalCompleted);
            }
            else if (bean.OnLoadCompleted != null)
            {
                bean.OnLoadCompleted(eventArgs.IsLoaded);
            }
        }

        /// <summary>
        /// This is a linear scan matching on the payment system and currency pair; it returns null
        /// when no row has that pair.
        /// </summary>
        private DepositLimitsBean.Limit FindLimit(BLDepositLimitsEditable depositLimit)
        {
            foreach (DepositLimitsBean.Limit limit in bean.Limits)
            {
                if (limit.PaymentSystemId.Equals(depositLimit.PaymentSystemType.Selected) && limit.CurrencyId.Equals(depositLimit.Currency.Selected))
                {
                    return limit;
                }
            }

            return null;
        }

        private void LoadingPersonalCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                foreach (BLDepositLimitsEditable depositLimit in eventArgs.Objects)
                {
                    DepositLimitsBean.Limit limit = FindLimit(depositLimit);

                    // Common rows in the player's result are skipped, so the default rows already
                    // loaded stay as they are.
                    if (!depositLimit.IsCommon)
                    {
                        // A personal limit for a pair that is absent from the defaults gets a row
                        // of its own; otherwise it replaces the base of the existing row.
                        if (limit == null)
                        {
                            limit = new DepositLimitsBean.Limit(depositLimit);
                            bean.Limits.Add(limit);
                        }
                        else
                        {
                            limit.ChangeBaseLimit(depositLimit);
                        }

                        // Unlike the default pass, this requires both ids to match and has no
                        // fallback for a missing currency.
                        if (limit.PaymentSystemId.Equals(activePaymentSystemId) && limit.CurrencyId.Equals(activeCurrencyId))
                        {
                            bean.SelectedLimit = limit;
                        }
                    }
                }
            }

            // This fires whether or not the personal load succeeded; the default rows remain in
            // the bean either way.
            if (bean.OnLoadCompleted != null)
            {
                bean.OnLoadCompleted(eventArgs.IsLoaded);
            }
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            bool updated = eventArgs.IsLoaded;
            // The report is reloaded only on success, and only for instances constructed with a
            // report context.
            if (updated && reportContext != null)
            {
                reportContext.ReloadReport();
            }

            if (bean.OnSaveCompleted != null)
            {
                bean.OnSaveCompleted(updated);
            }
        }
    }
}
