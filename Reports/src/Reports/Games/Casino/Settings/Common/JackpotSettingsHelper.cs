/*
 * Opens the jackpot edit form for one jackpot and saves its edits. One overload creates its own
 * form and sends SET_JACKPOT asynchronously on save. The other reuses a caller's form and only
 * redraws a grid. Both copy values in with InitJackpotsettingForm and back with
 * FillJackpotsettings, which validates against the initial amount, closes the form and reports
 * whether anything changed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using DevExpress.XtraGrid;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Form = System.Windows.Forms.Form;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    static class JackpotSettingsHelper
    {
        /// <summary>
        /// A null jackpot returns without opening anything. The currency code comes from the
        /// session data of the jackpot's own server.
        /// </summary>
        public static void ShowEditJackpotsettingsForm(BLJackpotSettings jackpot)
        {
            if (jackpot == null)
                return;
            var jackpotBean = new JackpotBean();
            jackpotBean.CurrencyCode = SessionDataCache.Instance[jackpot.Server].GetWalletCurrencyCode(jackpot.WalletId);
            var form = new EditJackpotInfoForm(jackpotBean);
            InitJackpotsettingForm(form, jackpot);
            form.OnSave = () =>
            {
                // Nothing is sent if the user declines the amount increase or if no field actually
                // changed, because FillJackpotsettings returns jackpot.Changed.
                if (!FillJackpotsettings(form, jackpot))
                    return;

                BLSetJackpotArgs args = new BLSetJackpotArgs(jackpot.CreateTransport(), string.Empty);

                var call = new CasinoServiceMethodCall(MethodIdCM.SET_JACKPOT, new object[] { args.CreateTransport() }, typeof(BLJackpotInfo), jackpot.Server);
                call.StartAsync();
            };
            form.Show();

        }


        /// <summary>
        /// On save, this overload keeps the edits in the bound jackpot object and only refreshes
        /// the grid, with no service call.
        /// </summary>
        public static void ShowEditJackpotsettingsForm(EditJackpotInfoForm form, BLJackpotSettings jackpot, GridControl gridControl)
        {
            if (jackpot == null)
                return;
            InitJackpotsettingForm(form, jackpot);
            form.OnSave = () =>
            {
                if (!FillJackpotsettings(form, jackpot))
                    return;

                gridControl.RefreshDataSource();
            };

            form.Show();
        }
        private static void InitJackpotsettingForm(EditJackpotInfoForm form, BLJackpotSettings jackpot)
        {
            form.CurrentAmount = jackpot.CurrentAmount.Value;
            form.InitialAmount = jackpot.InitialAmount.Value;
            form.JackpotName = jackpot.Name;
            form.OnwerName = jackpot.OwnerName;
            form.Simulator = jackpot.Simulated;
            form.CurrentSimulatedAmount = jackpot.SimulatedAmount.Value;
            form.SingleIncreaseByBots = jackpot.SingleIncreaseByBots;
            form.SetBotPeriodSeconds(jackpot.BotPeriodSeconds);
            form.MinJackpotForBot = jackpot.LowerBoundForBotToHitJackpot.Value;
            form.MaxJackpotForBot = jackpot.UpperBoundForBotToHitJackpot.Value;
            form.ResizeForm();
            ValidityData masks = LocalValidityMasks.Currency;
            form.CurrentAmountMask = masks;
            form.InitialAmounttMask = masks;
            form.CurrentSimulatedAmountMask = masks;
            form.MinJackpotForBotMask = masks;
            form.MaxJackpotForBotMask = masks;

            // When simulation is off, the current amount is raised to at least the initial amount
            // and the simulated amount is made to mirror it. For example, initial 100 and current
            // 80 set both current and simulated to 100.
            form.OnSimulatedEnabled = () =>
            {
                if (!form.Simulator)
                {
                    if (form.CurrentAmount < form.InitialAmount)
                    {
                        form.CurrentAmount = form.InitialAmount;
                    }

                    form.CurrentSimulatedAmount = form.CurrentAmount;
                }
            };
        }

        /// <summary>
        /// ResetChanged runs first so that Changed reflects only this save. Only the active amount
        /// is checked against the initial amount: the simulated amount when simulating, otherwise
        /// the current amount. Declining the increase returns false and leaves the form open.
        /// </summary>
        private static bool FillJackpotsettings(EditJackpotInfoForm form, BLJackpotSettings jackpot)
        {
            jackpot.ResetChanged();


            BLBaseGUID walletId = jackpot.WalletId;

            Money currentAmount = new Money(form.CurrentAmount, walletId);
            Money initialAmount = new Money(form.InitialAmount, walletId);
            Money simulatedAmount = new Money(form.CurrentSimulatedAmount, walletId);

            if (form.Simulator)
            {
                if (simulatedAmount < initialAmount)
                {
                    if (MessageHelper.ShowQuestionMessage(string.Format(Resources.INCREASE_AMOUNT_TO_INITIAL_AMOUNT, "Simulated")) ==
                        System.Windows.Forms.DialogResult.Yes)
                    {
                        simulatedAmount = initialAmount;
                    }
                    else
                        return false;
                }
            }
            else
                if (currentAmount < initialAmount)
                {
                    if (MessageHelper.ShowQuestionMessage(string.Format(Resources.INCREASE_AMOUNT_TO_INITIAL_AMOUNT, "Jackpot")) ==
                        System.Windows.Forms.DialogResult.Yes)
                    {
                        currentAmount = initialAmount;
                    }
                    else
                        return false;
                }

            jackpot.CurrentAmount = currentAmount;
            jackpot.InitialAmount = initialAmount;

            jackpot.Simulated = form.Simulator;
            jackpot.SimulatedAmount = simulatedAmount;

            jackpot.SingleIncreaseByBots = form.SingleIncreaseByBots;
            jackpot.LowerBoundForBotToHitJackpot = new Money(form.MinJackpotForBot, walletId);
            jackpot.UpperBoundForBotToHitJackpot = new Money(form.MaxJackpotForBot, walletId);
            // If the lower bot bound exceeds the upper one, both are reset to zero; for example,
            // 500 and 200 become 0 and 0.
            if (jackpot.LowerBoundForBotToHitJackpot > jackpot.UpperBoundForBotToHitJackpot)
                jackpot.LowerBoundForBotToHitJackpot = jackpot.UpperBoundForBotToHitJackpot = Money.ZERO;

            // The form is closed only after all values have been written, and a declined prompt
            // returns before reaching this line.
            form.Close();

            return jackpot.Changed;
        }
    }
}
