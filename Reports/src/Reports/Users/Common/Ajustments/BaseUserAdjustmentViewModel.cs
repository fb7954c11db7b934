/*
 * Base adjustment view model for users that keeps the chosen wallet and the shown balance in step.
 * Load fetches the wallets from the service, picks the first one and loads its balance. Setting
 * Wallet later reloads the balance, and SaveAdjustment sends the amount in the chosen wallet.
 * Validation adds an error when no wallet is chosen. The service supplies the names, the currency
 * mask and whether several wallets exist.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments
{
    /// <summary>
    /// Adjustment of users' wallet balances: the wallet is chosen, its balance shown, and the
    /// amount saved in that wallet.
    /// </summary>
    internal abstract class BaseUserAdjustmentViewModel : BaseAdjustmentViewModel
    {
        private readonly BaseUserAdjustmentService service;
        /// <summary>
        /// Starts as an empty array so that Wallets is never null, even before Load runs.
        /// </summary>
        private IReadOnlyList<BLWalletType> wallets = new BLWalletType[0];
        private BLWalletType wallet;
        private bool noWallets;

        protected BaseUserAdjustmentViewModel(BaseUserAdjustmentService service)
        {
            this.service = service;
        }

        public override string UserNames => service.UserNames;

        /// <summary>
        /// Shown when no wallet can be adjusted.
        /// </summary>
        public virtual string Error => "No wallets available";

        public bool ShowWallets => service.IsMultiWallets;

        public bool NoWallets
        {
            get => noWallets;
            private set => SetPropertyValue(ref noWallets, value);
        }

        public IReadOnlyList<BLWalletType> Wallets
        {
            get => wallets;
            private set => SetPropertyValue(ref wallets, value);
        }

        /// <summary>
        /// Choosing a wallet loads its balance.
        /// </summary>
        public BLWalletType Wallet
        {
            get => wallet;
            set
            {
                // The balance is reloaded only when SetPropertyValue reports a change.
                if (SetPropertyValue(ref wallet, value))
                {
                    ReloadBalance();
                }
            }
        }

        protected override ValidityData AmountMask => service.CurrencyMask;

        public override async Task Load()
        {
            CallResult<IReadOnlyList<BLWalletType>> result = await service.LoadWallets();
            // A failed or empty result leaves an empty list, so NoWallets becomes true.
            Wallets = result.Value ?? new BLWalletType[0];
            NoWallets = Wallets.Count == 0;
            // Sets the field directly, passing the Wallet name, instead of going through the
            // setter. This skips the setter's unawaited reload, and the balance is awaited on the
            // next line instead.
            SetPropertyValue(ref wallet, Wallets.Count > 0 ? Wallets[0] : null, nameof(Wallet));
            await LoadBalance();
        }

        protected override Task<bool> SaveAdjustment(decimal value, string comment)
        {
            // Precondition: a wallet must be chosen, because with none wallet.Guid throws
            // NullReferenceException.
            return service.Save(new Money(value, wallet.Guid), comment);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            foreach (ValidationError error in base.ValidateProperty(propertyName))
            {
                yield return error;
            }

            if (propertyName == nameof(Wallet) && wallet == null)
            {
                yield return new ValidationError(Error);
            }
        }

        /// <summary>
        /// Declared async void so the Wallet setter can start it without awaiting. Exceptions are
        /// caught here because an async void method cannot hand them to a caller.
        /// </summary>
        private async void ReloadBalance()
        {
            try
            {
                await LoadBalance();
            }
            catch (Exception error)
            {
                MessageHelper.ProcessError(error);
            }
        }

        private async Task LoadBalance()
        {
            // Cleared first so an old wallet's balance is not shown while the new one loads, or
            // when no wallet is chosen.
            Balance = null;
            if (wallet != null)
            {
                CallResult<Money?> result = await service.LoadUserBalanceWallets(wallet.Guid);
                Balance = result.Value;
            }
        }
    }
}
