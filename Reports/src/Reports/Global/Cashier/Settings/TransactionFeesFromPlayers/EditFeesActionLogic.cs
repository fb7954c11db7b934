/*
 * Runs the fee-range editor. It fills an EditFeesBean with lookups and callbacks, shows
 * EditFeesForm, and loads fee settings asynchronously from TransactionFeesFromPlayersRepository.
 * When a user is given, the common fees (requested with no user) are loaded alongside the user's
 * fees and kept per currency. Validating, adding and saving ranges all work on the grouping made
 * by PrepareTransactionFeeSettings: ranges split by currency and each group sorted. Within a
 * currency, each range's upper bound must be exactly 0.01 below the next range's lower bound.
 * After a successful reset or save, the report context, when present, is reloaded.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.EditFeesBean;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    internal class EditFeesActionLogic
    {
        private readonly ServerDictionaries serverDictionaries;
        private readonly TransactionFeesFromPlayersRepository transactionFeesFromPlayersRepository;
        private readonly IServer server;
        private readonly IReportContext reportContext;

        private readonly EditFeesBean bean;

        /// <summary>
        /// Null when editing common fees; whether it is set decides if common fees are loaded as
        /// well, and it is passed on to the repository and the save arguments.
        /// </summary>
        private readonly BLUser user;

        /// <summary>
        /// Shared by both public constructors: builds the bean and points every bean callback at a
        /// method of this class, so the form acts only through them.
        /// </summary>
        private EditFeesActionLogic(BLUser user, IServer server)
        {
            this.serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            this.transactionFeesFromPlayersRepository = new TransactionFeesFromPlayersRepository(server);
            this.user = user;
            this.server = server;
            this.bean = new EditFeesBean();
            if (user != null)
            {
                bean.PlayerLogin = user.Name;
            }
            bean.PercentMask = LocalValidityMasks.Percent;
            // A payment system change reloads fees only (through SetFees), so PaymentSystemsConfig
            // keeps the value from the first load.
            bean.PaymentSystemChanged = LoadFees;
            bean.Validate = Validate;
            bean.AddRange = AddRange;
            bean.DeleteRange = DeleteRange;
            bean.Reset = Reset;
            bean.Save = Save;
        }

        /// <summary>
        /// Takes user and server from the selected fee entry and keeps the report context, so that
        /// a successful reset or save can reload the report.
        /// </summary>
        public EditFeesActionLogic(BLTransactionFeeFromPlayers transactionFeeFromPlayers, IReportContext reportContext)
            : this(transactionFeeFromPlayers.User, transactionFeeFromPlayers.Server)
        {
            this.reportContext = reportContext;
            bean.OperationTypeId = transactionFeeFromPlayers.OperationType.Selected;
            bean.PaymentSystemId = transactionFeeFromPlayers.PaymentSystem.Selected;
        }

        /// <summary>
        /// No user and no report context here: only common fees are loaded, and ReloadReport does
        /// nothing.
        /// </summary>
        public EditFeesActionLogic(BLBaseGUID initialPaymentSystem, BLBaseGUID initialOperationType, IServer server) : this((BLUser)null, server)
        {
            bean.OperationTypeId = initialOperationType;
            bean.PaymentSystemId = initialPaymentSystem;
        }

        /// <summary>
        /// Lookups and currencies are put on the bean before the form is built and shown. Load is
        /// async void, so Call returns before the fees arrive; the first load also sets
        /// PaymentSystemsConfig.
        /// </summary>
        public void Call()
        {
            bean.PaymentSystems = serverDictionaries.GetDictionary("SYNTH_PAYMENT_SYSTEMS");
            bean.OperationTypes = serverDictionaries.GetDictionary("DYID_TRANSACTION_OPERATIONS");

            BLSessionData scc = SessionDataCache.Instance[server];
            bean.Currencies = scc.GetCurrencyCodes();

            EditFeesForm form = new EditFeesForm(bean);
            form.Show();
            Load(SetPaymentSystemsConfigAndFees, bean.UpdateGUIAfterLoading);
        }

        /// <summary>
        /// Both requests run at once and are awaited together. The first callback gets the user's
        /// result, common results go to SetCommonFees, and the second callback gets true only when
        /// every request loaded. Exceptions are caught here because an async void method cannot
        /// pass them to its caller.
        /// </summary>
        private async void Load(Action<AsyncCallEventArgs> onCompleteLoadFees, 
            Action<bool> onCompleteLoadAll)
        {
            try
            {
                Task<AsyncCallEventArgs> userTransactionFeesTask = GetTransactionFeesForEdit();
                List<Task> tasks = new List<Task> { userTransactionFeesTask };

                Task<AsyncCallEventArgs> commonTransactionFeesTask = null;
                if (user != null)
                {
                    commonTransactionFeesTask = GetTransactionFeesForEdit(null);
                    tasks.Add(commonTransactionFeesTask);
                }

                await Task.WhenAll(tasks);

                // Reading Result after WhenAll does not block, because the task has already
                // finished.
                AsyncCallEventArgs transactionFeesArgs = userTransactionFeesTask.Result;
                onCompleteLoadFees(transactionFeesArgs);
                bool transactionFeesAreLoaded = transactionFeesArgs.IsLoaded;

                if (commonTransactionFeesTask != null)
                {
                    AsyncCallEventArgs commonTransactionFeesArgs = commonTransactionFeesTask.Result;
                    SetCommonFees(commonTransactionFeesArgs);
                    transactionFeesAreLoaded = transactionFeesAreLoaded && commonTransactionFeesArgs.IsLoaded;
                }

                onCompleteLoadAll(transactionFeesAreLoaded);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private void LoadFees()
        {
            Load(SetFees, bean.UpdateGUIAfterFeesLoading);
        }

        /// <summary>
        /// Load passes null here to fetch the common fees for the currently selected payment system
        /// and operation type.
        /// </summary>
        private Task<AsyncCallEventArgs> GetTransactionFeesForEdit(BLUser user)
        {
            return transactionFeesFromPlayersRepository.GetTransactionFeesForEdit(user, bean.PaymentSystemId, bean.OperationTypeId);
        }

        private Task<AsyncCallEventArgs> GetTransactionFeesForEdit()
        {
            return GetTransactionFeesForEdit(user);
        }

        private void SetPaymentSystemsConfigAndFees(AsyncCallEventArgs args)
        {
            // First throws when Objects is empty; from Load, the catch block reports that.
            BLTransactionFees transactionFees = args.Objects.Cast<BLTransactionFees>().First();
            SetFees(transactionFees);
            bean.PaymentSystemsConfig = transactionFees.PaymentSystems;
        }

        /// <summary>
        /// Replaces CommonFeeSettings with a fresh per-currency grouping that keeps the input
        /// order. Example: fees [USD a, EUR b, USD c] give USD → [a, c] and EUR → [b].
        /// </summary>
        private void SetCommonFees(AsyncCallEventArgs args)
        {
            BLTransactionFees commonTransactionFees = args.Objects.Cast<BLTransactionFees>().First();
            bean.CommonFeeSettings = new Dictionary<BLBaseGUID, ICollection<BLTransactionFeeSettings>>();
            foreach (BLTransactionFeeSettings transactionFeeSettings in commonTransactionFees.Fees)
            {
                ICollection<BLTransactionFeeSettings> currencyFeeSettings;
                if (bean.CommonFeeSettings.ContainsKey(transactionFeeSettings.CurrencyId))
                {
                    currencyFeeSettings = bean.CommonFeeSettings[transactionFeeSettings.CurrencyId];
                }
                else
                {
                    currencyFeeSettings = new List<BLTransactionFeeSettings>();
                    bean.CommonFeeSettings.Add(transactionFeeSettings.CurrencyId, currencyFeeSettings);
                }
                currencyFeeSettings.Add(transactionFeeSettings);
            }
        }

        private void SetFees(AsyncCallEventArgs args)
        {
            BLTransactionFees transactionFees = args.Objects.Cast<BLTransactionFees>().First();
            SetFees(transactionFees);
        }

        private void SetFees(BLTransactionFees transactionFees)
        {
            // The list is copied, so later edits to bean.FeeSettings leave transactionFees.Fees
            // unchanged.
            bean.FeeSettings = new List<BLTransactionFeeSettings>(transactionFees.Fees);
            bean.LastChangedDate = transactionFees.ModificationDate;
        }

        /// <summary>
        /// Required gap between one range's upper bound and the next range's lower bound within a
        /// currency.
        /// </summary>
        private const decimal DEPOSIT_RANGES_DIFFERENCE = 0.01M;

        /// <summary>
        /// Checks each currency group in turn and returns the first error found, or null when every
        /// group passes.
        /// </summary>
        private EditFeesBean.ValidationResult Validate()
        {
            return PrepareTransactionFeeSettings().Values
                .Select(Validate)
                .FirstOrDefault(result => result != null);
        }

        /// <summary>
        /// The groups must be non-empty and sorted; those from PrepareTransactionFeeSettings always
        /// are. Rules: the first range starts at 0 or has no lower bound; neighbouring ranges are
        /// joined with exactly a 0.01 gap; flat and minimum fees do not exceed the maximum fee; the
        /// last range has no upper bound. Example: 0–100 then 100.01–open passes, but 0–100 then
        /// 100.02–open fails with LowerBound on the second range.
        /// </summary>
        private static EditFeesBean.ValidationResult Validate(ICollection<BLTransactionFeeSettings> settingsCollection)
        {
            var settingsLinkedList = new LinkedList<BLTransactionFeeSettings>(settingsCollection);
            BLTransactionFeeSettings first = settingsLinkedList.First.Value;
            // A missing lower bound counts as 0 and is accepted.
            if (first.LowerBound.GetValueOrDefault() != 0m)
            {
                return new ValidationResult(ErrorType.LowerBound, first);
            }
            
            BLTransactionFeeSettings last = settingsLinkedList.Last.Value;
            foreach (BLTransactionFeeSettings settings in settingsLinkedList)
            {
                // The last range is skipped here because its upper bound must be empty, which is
                // checked after the loop. When either bound is null, the lifted comparison is
                // false.
                if (settings != last && settings.LowerBound > settings.UpperBound)
                {
                    return new ValidationResult(ErrorType.UpperBound, settings);
                }

                LinkedListNode<BLTransactionFeeSettings> nextNode = settingsLinkedList.Find(settings).Next;

                if (nextNode != null)
                {
                    BLTransactionFeeSettings nextSettings = nextNode.Value;

                    if (!nextSettings.LowerBound.HasValue && !settings.UpperBound.HasValue)
                    {
                        return new ValidationResult(ErrorType.UpperBound, settings);
                    }

                    if (!settings.UpperBound.HasValue)
                    {
                        return new ValidationResult(ErrorType.UpperBound, settings);
                    }

                    if (!nextSettings.LowerBound.HasValue)
                    {
                        return new ValidationResult(ErrorType.LowerBound, nextSettings);
                    }

                    // An exact decimal comparison. Example: upper 100 and next lower 100.01 differ
                    // by 0.01 and pass; 100.05 fails.
                    if (nextSettings.LowerBound - settings.UpperBound != DEPOSIT_RANGES_DIFFERENCE)
                    {
                        return new ValidationResult(ErrorType.LowerBound, nextSettings);
                    }
                }

                // A flat fee of zero is never checked against the maximum fee.
                if (settings.FlatFee != 0m && settings.MaxFee.HasValue 
                    && settings.FlatFee > settings.MaxFee)
                {
                    return new ValidationResult(ErrorType.FlatFee, settings);
                }

                if (settings.MinFee.HasValue && settings.MaxFee.HasValue 
                    && settings.MinFee > settings.MaxFee)
                {
                    return new ValidationResult(ErrorType.FeeRange, settings);
                }
            }

            if (last.UpperBound.HasValue)
            {
                return new ValidationResult(ErrorType.UpperBound, last);
            }
            
            return null;
        }

        /// <summary>
        /// Appends a blank range for bean.CurrencyId. If that currency already has ranges, the new
        /// range starts 0.01 above the last one's upper bound when that bound is set. Example: last
        /// range 0–500 gives a new lower bound of 500.01.
        /// </summary>
        private void AddRange()
        {
            BLBaseGUID currencyId = bean.CurrencyId;
            IDictionary<BLBaseGUID, List<BLTransactionFeeSettings>> prepared = PrepareTransactionFeeSettings();
            var feeRange = new BLTransactionFeeSettings(currencyId, bean.Currencies[currencyId]);
            if (prepared.ContainsKey(currencyId))
            {
                List<BLTransactionFeeSettings> currencyFees = prepared[currencyId];
                // Built before the new range is added, so Last is still the previous highest range
                // in the sorted group.
                var settingsLinkedList = new LinkedList<BLTransactionFeeSettings>(currencyFees);
                currencyFees.Add(feeRange);

                if (bean.FeeSettings.Any())
                {
                    BLTransactionFeeSettings lastRange = settingsLinkedList.Last.Value;
                    var currencyUpperBound = lastRange.UpperBound;
                    if (lastRange.CurrencyId.Equals(currencyId) && currencyUpperBound.HasValue)
                    {
                        feeRange.LowerBound = currencyUpperBound + DEPOSIT_RANGES_DIFFERENCE;
                    }
                }                
            }
            else
            {
                prepared.Add(currencyId, new List<BLTransactionFeeSettings>(new[] { feeRange }));
            }

            // The bean list is rebuilt group by group, which keeps each currency's ranges adjacent
            // and sorted. DeleteRange depends on that neighbour order.
            bean.FeeSettings.Clear();
            foreach (List<BLTransactionFeeSettings> rangesForCurrency in prepared.Values)
            {
                bean.FeeSettings.AddRange(rangesForCurrency);
            }
        }

        /// <summary>
        /// The range must be in bean.FeeSettings; otherwise Find returns null and reading Previous
        /// throws. Neighbours are repaired before removal. Removing the first entry clears the next
        /// entry's lower bound, and removing the last clears the previous entry's upper bound. For
        /// a middle entry between same-currency neighbours, the gap is closed around the next
        /// range. Neighbours of different currencies are left unchanged.
        /// </summary>
        private void DeleteRange(BLTransactionFeeSettings transactionFeeSettings)
        {
            var settingsLinkedList = new LinkedList<BLTransactionFeeSettings>(bean.FeeSettings);
            LinkedListNode<BLTransactionFeeSettings> settingNode = settingsLinkedList.Find(transactionFeeSettings);
            LinkedListNode<BLTransactionFeeSettings> previousNode = settingNode.Previous;
            LinkedListNode<BLTransactionFeeSettings> nextNode = settingNode.Next;

            if (previousNode != null || nextNode != null)
            {
                if (previousNode == null)
                {
                    nextNode.Value.LowerBound = null;
                }
                else if (nextNode == null)
                {
                    previousNode.Value.UpperBound = null;
                }
                else
                {
                    var nextValue = nextNode.Value;
                    var previousValue = previousNode.Value;
                    if (previousValue.CurrencyId.Equals(nextValue.CurrencyId))
                    {
                        // When the next range is the last entry in the whole list, it becomes
                        // open-ended.
                        if (nextNode.Next == null)
                        {
                            nextValue.UpperBound = null;
                        }
                        // Example: deleting 100.01–200 from 0–100, 100.01–200, 200.01–open sets
                        // the first range's upper bound to 200.
                        if (nextValue.LowerBound != null)
                        {
                            previousValue.UpperBound = nextValue.LowerBound - DEPOSIT_RANGES_DIFFERENCE;
                        }
                        else if(previousValue.UpperBound != null)
                        {
                            nextValue.LowerBound = previousValue.UpperBound + DEPOSIT_RANGES_DIFFERENCE;
                        }
                    }
                }
            }

            // Deleting the range is done even for new range because bean.FeeSettings could have a few ranges
            // for different currencies
            bean.FeeSettings.Remove(transactionFeeSettings);            
        }

        /// <summary>
        /// Groups bean.FeeSettings by currency into new lists that hold the same setting objects,
        /// so changes to those objects show in the bean. Each group is then ordered by the settings
        /// type's own comparison.
        /// </summary>
        private IDictionary<BLBaseGUID, List<BLTransactionFeeSettings>> PrepareTransactionFeeSettings()
        {
            var prepared = new Dictionary<BLBaseGUID, List<BLTransactionFeeSettings>>();
            foreach (BLTransactionFeeSettings transactionFeeSettings in bean.FeeSettings)
            {
                List<BLTransactionFeeSettings> currencyFee;
                BLBaseGUID currencyId = transactionFeeSettings.CurrencyId;
                List<BLTransactionFeeSettings> currencyFees;
                if (prepared.TryGetValue(currencyId, out currencyFees))
                {
                    currencyFee = currencyFees;
                }
                else
                {
                    currencyFee = new List<BLTransactionFeeSettings>();
                    prepared.Add(currencyId, currencyFee);
                }

                currencyFee.Add(transactionFeeSettings);
            }
            foreach (List<BLTransactionFeeSettings> ranges in prepared.Values)
            {
                ranges.Sort();
            }
            return prepared;
        }

        /// <summary>
        /// The reset request finishes before the reload is started. The fees shown are therefore read
        /// after the reset.
        /// </summary>
        private async void Reset()
        {
            try
            {
                // Resets the stored fees for this user, payment system and operation type; the
                // fees shown are then read again.
                Task<AsyncCallEventArgs> resetUsersTransactionFeesTask = 
                    transactionFeesFromPlayersRepository.ResetUsersTransactionFees(user, bean.PaymentSystemId, bean.OperationTypeId);

                await resetUsersTransactionFeesTask;

                Task<AsyncCallEventArgs> userTransactionFeesTask = GetTransactionFeesForEdit();

                await userTransactionFeesTask;

                AsyncCallEventArgs resetUsersTransactionFeesArgs = resetUsersTransactionFeesTask.Result;
                // The report is reloaded only when the reset succeeded, while the fees are still
                // read from the second request.
                ResetCompleted(resetUsersTransactionFeesArgs);

                AsyncCallEventArgs userTransactionFeesArgs = userTransactionFeesTask.Result;
                SetFees(userTransactionFeesArgs);

                // The form is told of success only when both the reset and the reload loaded.
                bean.UpdateGUIAfterFeesLoading(resetUsersTransactionFeesArgs.IsLoaded && userTransactionFeesArgs.IsLoaded);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private void ResetCompleted(AsyncCallEventArgs args)
        {
            if (args.IsLoaded)
            {
                ReloadReport();
            }
        }

        private void ReloadReport()
        {
            // The report context is null when the object was built without one, and then nothing
            // is reloaded.
            reportContext?.ReloadReport();
        }

        private void Save()
        {
            // Settings are sent grouped by currency and sorted within each group, in the same
            // order that Validate checks.
            List<BLTransactionFeeSettings> transactionFeeSettings = new List<BLTransactionFeeSettings>();
            foreach (ICollection<BLTransactionFeeSettings> settingsCollection in PrepareTransactionFeeSettings().Values)
            {
                transactionFeeSettings.AddRange(settingsCollection);
            }
            BLSetTransactionFeesArgs args = new BLSetTransactionFeesArgs(bean.OperationTypeId, bean.PaymentSystemId, transactionFeeSettings, user, bean.DeletePersonalSettings);
            // Runs asynchronously; SavingCompleted handles the result.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_TRANSACTION_FEES, server, new object[] { args.CreateTransport() }, SavingCompleted);
        }

        /// <summary>
        /// On success, the fees returned by the call replace the bean's fees, the form is refreshed
        /// and the report reloaded. UpdateGUIAfterSaving is always told whether the call succeeded.
        /// The null-conditional calls cover delegates the form has not set.
        /// </summary>
        private void SavingCompleted(object sender, AsyncCallEventArgs args)
        {
            if (args.IsLoaded)
            {
                SetFees(args);
                bean.UpdateGUIAfterFeesLoading?.Invoke(true);
                ReloadReport();
            }
            bean.UpdateGUIAfterSaving?.Invoke(args.IsLoaded);
        }
    }
}
