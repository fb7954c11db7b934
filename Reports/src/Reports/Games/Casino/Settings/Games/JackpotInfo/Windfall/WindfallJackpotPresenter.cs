/*
 * Connects the form to the bean. It registers its OnLoad and OnSave callbacks on the bean and
 * fills the form once data has loaded. On save, it writes the entered amount into the loaded
 * jackpot and calls the bean's Save only when that amount changed.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    internal class WindfallJackpotPresenter
    {
        private readonly WindfallJackpotForm view;
        private readonly WindfallJackpotBean bean;
        private BLWindfallJackpot windfallJackpot;
        /// <summary>
        /// The amount shown at load time, kept so Save can tell whether the user changed it.
        /// </summary>
        private decimal loadedAmount;

        public WindfallJackpotPresenter(WindfallJackpotForm view, WindfallJackpotBean bean)
        {
            this.view = view;
            this.bean = bean;

            bean.OnLoad = OnLoad;
            bean.OnSave = OnSave;
        }

        public void Show()
        {
            view.SetPresenter(this);
            view.Show();
        }

        public void ViewWindfallSettings()
        {
            bean.EditPokerWindfallSettings?.Invoke();
            view.Close();
        }

        public void Load()
        {
            windfallJackpot = bean.WindfallJackpot;

            view.UpdateWindfallSettingsLink(bean.WindfallSettingsEdited);
            view.SetJackpotName(windfallJackpot.Name);
            view.Amount = windfallJackpot.CurrentAmount;
            loadedAmount = windfallJackpot.CurrentAmount;
            BLBaseGUID walletId = windfallJackpot.WalletId;
            // Both lookups throw KeyNotFoundException if the jackpot's wallet is not among the
            // game wallets collected by the action logic.
            view.SetWallet(bean.CurrencyCodes[walletId], bean.WalletTypes[walletId]);
        }

        private void OnLoad(bool isLoaded)
        {
            view.OnLoad(isLoaded);
        }

        public void Save()
        {
            decimal amount = view.Amount;

            // Decimal equality ignores scale, so a loaded 100.00 and an entered 100 match and the
            // dialog closes without a server call.
            if (amount == loadedAmount)
            {
                view.Close();
                return;
            }

            // Changes the same jackpot object the action logic later sends to the server.
            windfallJackpot.CurrentAmount = amount;
            bean.Comment = view.Comment;

            bean.Save?.Invoke();
        }

        private void OnSave(bool isLoaded)
        {
            view.OnSave(isLoaded);
        }
    }
}
