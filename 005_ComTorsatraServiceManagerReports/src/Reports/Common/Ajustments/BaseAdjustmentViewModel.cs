using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments
{
    /// <summary>
    /// View model of the adjustment window: the users adjusted, the wallet chosen with its current
    /// balance, the amount and a comment. Subclasses load the wallets and the balance, and save.
    /// </summary>
    internal abstract class BaseAdjustmentViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private string userNames;
        private IReadOnlyDictionary<BLBaseGUID, string> wallets;
        private BLBaseGUID selectedWallet;
        private Money? balance;
        private decimal amount;
        private string comment;

        public abstract string Caption { get; }

        public abstract string OperationCaption { get; }

        /// <summary>
        /// Shown instead of the editors when no wallet can be adjusted.
        /// </summary>
        public virtual string Error => "No wallets available for adjustment";

        public virtual string AmountCaption => "Amount:";

        public virtual string SaveButtonCaption => "Save";

        public virtual bool ShowComment => true;

        public string UserNames
        {
            get => userNames;
            protected set => SetPropertyValue(ref userNames, value);
        }

        /// <summary>
        /// Wallets that can be adjusted, by id, with their names.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> Wallets
        {
            get => wallets;
            protected set
            {
                if (SetPropertyValue(ref wallets, value))
                {
                    OnPropertyChanged(nameof(HasWallets));
                }
            }
        }

        public bool HasWallets => wallets != null && wallets.Count > 0;

        /// <summary>
        /// Choosing a wallet loads the users' balance in it.
        /// </summary>
        public BLBaseGUID SelectedWallet
        {
            get => selectedWallet;
            set
            {
                if (SetPropertyValue(ref selectedWallet, value) && value != null)
                {
                    LoadBalanceOf(value);
                }
            }
        }

        public Money? Balance
        {
            get => balance;
            protected set => SetPropertyValue(ref balance, value);
        }

        public decimal Amount
        {
            get => amount;
            set => SetPropertyValue(ref amount, value);
        }

        public string Comment
        {
            get => comment;
            set => SetPropertyValue(ref comment, value);
        }

        public abstract Task Load();

        protected abstract Task LoadBalance(BLBaseGUID wallet);

        private async void LoadBalanceOf(BLBaseGUID wallet)
        {
            try
            {
                await LoadBalance(wallet);
            }
            catch (Exception error)
            {
                MessageHelper.ProcessError(error);
            }
        }
    }
}
