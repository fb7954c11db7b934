/*
 * Binds a casino game's parameter wizard to a settings form, and then reads the form back into the
 * wizard. InitGameSettingsForm looks up the game's wizard config in the cached session data. It
 * then fills the game-math, autocontrol, comfortable-play and jackpot controls, wires the preset
 * buttons to asynchronous casino service calls, and hooks jackpot edits to a running total check.
 * FillGameParametersWizard copies the control values back into the wizard's autocontrol,
 * comfortable play and jackpots, and rebuilds its game math. The Fighting Kings frequency controls
 * are read back by index, so their order must match the order in which InitGameMathSettings adds
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    static class GameSettingsHelper
    {
        /// <summary>
        /// Clears the control and fills it from a game math object. Fighting Kings poker math gets
        /// one slider per combination plus two splitter sliders for the side games. Plain casino
        /// math gets its list of allowed payout percents. Any other math type throws. The shared
        /// payout flags and value are copied last, whichever branch ran.
        /// </summary>
        private static void InitGameMathSettings(GameMathSettingsControl control, BLBaseGameMath gameMath)
        {
            control.ClearSettings();

            control.PayoutPercentValueMask = LocalValidityMasks.Percent;
            if (gameMath is BLFightingKingsPokerGameMath)
            {
                var fightingKingsGameMath = (BLFightingKingsPokerGameMath)gameMath;

                // The additions are bracketed by Begin/End, and the finally runs
                // EndUpdateGameMathSettings even if reading a setting throws partway through.
                control.BeginUpdateGameMathSettings();
                try
                {
                    foreach (string combination in BLFightingKingsPokerGameMath.COMBINATIONS)
                    {
                        int frequency = fightingKingsGameMath.GetSetting(combination);

                        control.AddGameMathSettings(CreateGameSettingControl(combination, frequency, false));
                    }

                    // These two must come right after the combinations, because CreateGameMath
                    // reads them at indices COMBINATIONS.Length and COMBINATIONS.Length + 1.
                    control.AddGameMathSettings(CreateGameSettingControl("6th Card Game",
                        fightingKingsGameMath.SixCardWinFrequency, true));

                    control.AddGameMathSettings(CreateGameSettingControl("Double Game",
                        fightingKingsGameMath.DoubleGameWinFrequency, true));
                }
                finally
                {
                    control.EndUpdateGameMathSettings();
                }

                control.ProbabilityMeasuresVisible = true;
            }
            else if (gameMath is BLCasinoGameMath)
            {
                var casinoGameMath = (BLCasinoGameMath)gameMath;
                // Only a non-empty allowed list switches the control to predefined payout
                // percents; otherwise the free slider range below is applied.
                if (!CollectionUtils.IsEmpty(casinoGameMath.AllowedPayoutPercents))
                {
                    control.PredefinedPayoutPercents = true;

                    control.AllowedPayoutPercents = casinoGameMath.AllowedPayoutPercents;
                }

                control.ProbabilityMeasuresVisible = false;
            }
            else
            {
                throw new LogicException("Unknown game math type: " + (gameMath.GetType()?.ToString() ?? "null"));
            }


            // The free-entry payout slider runs from 0 to 200 with a tick every 20, which gives 11
            // ticks. The cast assumes PayoutSettingsControl is a VerticalSettingsControl.
            if (!control.PredefinedPayoutPercents)
            {
                var controlEx = (VerticalSettingsControl)(control.PayoutSettingsControl);
                controlEx.Min = 0;
                controlEx.Max = 200;
                controlEx.TickFrequency = 20;
            }

            control.SupportsNaturalGame = gameMath.SupportsNaturalGame;
            control.SupportsPayoutPercent = gameMath.SupportsPayoutPercent;
            control.UsePayoutPercent = gameMath.UsePayoutPercent;
            control.PayoutPercent = gameMath.PayoutPercent;
        }

        /// <summary>
        /// Builds one frequency slider, where isSplitted chooses the splitter variant used for the
        /// two side games. A range of 0 to 256 with a tick frequency of 51 places ticks at 0, 51,
        /// 102, 153, 204 and 255.
        /// </summary>
        private static VerticalSettingsControl CreateGameSettingControl(string caption, int value, bool isSplitted)
        {
            VerticalSettingsControl control = isSplitted ? new VerticalSplitterSettingsControl() : new VerticalSettingsControl();

            control.Caption = caption;
            
            control.ValueMask = LocalValidityMasks.Integer3;
            control.Min = 0;
            control.Max = 256;
            control.TickFrequency = 51;
            control.Value = value;

            return control;
        }

        /// <summary>
        /// Looks the game up by name in the session data cached for this server; each caller
        /// repeats this lookup rather than sharing a result.
        /// </summary>
        private static BLGameParametersWizardConfig GetGameParametersWizardConfig(IServer server, string gameName)
        {
            var sessionData = GetSessionData(server);
            return sessionData.GetCasinoGameWizardConfigs(gameName);
        }


       

        /// <summary>
        /// Builds a fresh game math object from the control's current values. The type is chosen by
        /// the wizard config's GUI variant GUID, not by the math originally shown. For Fighting
        /// Kings, each of the first COMBINATIONS.Length controls is stored under its caption, and
        /// the next two supply the side-game frequencies. Values are cast to int, which truncates
        /// fractions, so 12.7 becomes 12. The Empty variant yields a plain BLCasinoGameMath, and
        /// any other GUID throws.
        /// </summary>
        private static BLBaseGameMath CreateGameMath(GameMathSettingsControl gameMathSettingsControl, IServer server, string gameName)
        {
            var wizardConfig = GetGameParametersWizardConfig(server, gameName);
            var guiVariants = GetSessionData(server).Constants.CasinoGameMathGui;

            BLBaseGameMath gameMath;
            if (wizardConfig.GuiVariantGuid.Equals(guiVariants.FightingKings))
            {
                var fightingKingsGameMath = new BLFightingKingsPokerGameMath();

                int combinationsCount = BLFightingKingsPokerGameMath.COMBINATIONS.Length;
                for (int i = 0; i < combinationsCount; ++i)
                {
                    VerticalSettingsControl gameSettingControl = gameMathSettingsControl.GetGameSettingControl(i);

                    fightingKingsGameMath.SetSetting(gameSettingControl.Caption, (int) gameSettingControl.Value);
                }

                fightingKingsGameMath.SixCardWinFrequency =
                    (int) gameMathSettingsControl.GetGameSettingControl(combinationsCount).Value;

                fightingKingsGameMath.DoubleGameWinFrequency =
                    (int) gameMathSettingsControl.GetGameSettingControl(combinationsCount + 1).Value;

                gameMath = fightingKingsGameMath;
            }
            else
                if (wizardConfig.GuiVariantGuid.Equals(guiVariants.Empty))
                {
                    gameMath = new BLCasinoGameMath();
                }
                else
                {
                throw new LogicException("Unknown guiVariantGuid type: " +
                                         (wizardConfig.GuiVariantGuid.GetType()?.ToString() ?? "null"));
                }

            // The common payout fields are copied for both math types after the type-specific part
            // is built.
            gameMath.PayoutPercent = gameMathSettingsControl.PayoutPercent;
            gameMath.UsePayoutPercent = gameMathSettingsControl.UsePayoutPercent;
            gameMath.SupportsNaturalGame = gameMathSettingsControl.SupportsNaturalGame;
            gameMath.SupportsPayoutPercent = gameMathSettingsControl.SupportsPayoutPercent;

            return gameMath;
        }

        /// <summary>
        /// Fills the control, then requests the preset list asynchronously. It also installs Add,
        /// Apply and Delete handlers that capture control, server and gameName for every later
        /// click.
        /// </summary>
        private static void InitGameMathSettingsControl(GameMathSettingsControl control, BLBaseGameMath gameMath, IServer server, string gameName)
        {
            InitGameMathSettings(control, gameMath);


            BaseMethodCall methodCall = new CasinoServiceMethodCall(MethodIdCM.LIST_GAME_PARAMETERS_PRESETS, new object[] {gameName}, server);
            // The handler is attached before StartAsync so that it is in place whenever the call
            // completes.
            methodCall.CallCompleted += sender => control.AddPresets(sender.ReturnedObjects.ToList());
            methodCall.StartAsync();

            // Add asks for a name, and Cancel stops it before any call is made. It then snapshots
            // the current control values through CreateGameMath and sends a create request. The
            // first changed object in the reply is added to the preset list.
            control.Add = () =>
            {
                var dialog = new DialogForm("Add New Preset", "Preset Name");
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;

                var preset = new BLGameParametersPreset(server);
                preset.GameName = gameName;
                preset.Name = dialog.EditText;
                preset.GameMath = CreateGameMath(control, server, gameName);

                BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.CREATE_GAME_PARAMETERS_PRESET,
                    new object[] {preset}, server);
                call.CallCompleted += sender => control.AddPreset(((CasinoServiceMethodCall) sender).ChangedObjects[0]);
                call.StartAsync();
            };

            // Apply fetches the selected preset by Guid and re-runs InitGameMathSettings with its
            // math, which clears and refills the control. It reads SelectedPreset directly, so a
            // preset must be selected.
            control.Apply = () =>
            {
                BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_PARAMETERS_PRESET,
                    new object[] {control.SelectedPreset.Guid}, server);
                call.CallCompleted += sender =>
                {
                    var preset = (BLGameParametersPreset) sender.ReturnedObjects[0];
                    InitGameMathSettings(control, preset.GameMath);
                };
                call.StartAsync();
            };

            // Delete asks for confirmation, and answering No returns without a call. Otherwise it
            // sends the selected preset for deletion and removes the first changed object of the
            // reply from the list.
            control.Delete = () =>
            {
                if (MessageHelper.ShowQuestionMessage(Resources.Q_DELETE_GAME_PRESET) == System.Windows.Forms.DialogResult.No)
                    return;

                BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.DELETE_GAME_PARAMETERS_PRESET,
                    new object[] {control.SelectedPreset}, server);
                call.CallCompleted += sender => control.DeletePreset(((CasinoServiceMethodCall) sender).ChangedObjects[0]);
                call.StartAsync();
            };
        }

        /// <summary>
        /// Fills the autocontrol fields from the wizard's autocontrol. The wallet code stays empty
        /// when the bank amount has no wallet. The reserved amount is formatted with the server's
        /// format provider.
        /// </summary>
        private static void InitAutocontrolControl(AutocontrolControl control, BLAutocontrol autocontrol, IServer server)
        {
            control.BankAmountMask = LocalValidityMasks.Currency;
            control.AutoControl = autocontrol.Controlled;

            string walletCode = string.Empty;

            Money money = autocontrol.BankAvailableAmount;
            if (money.Wallet != null)
            {
                walletCode = GetSessionData(server).GetWalletCurrencyCode(money.Wallet);
            }

            control.SetBankAmount(money.Value, walletCode);


            IFormatProvider formatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);

            control.SetBankReservedAmount(autocontrol.BankReservedAmount, formatProvider);
        }

        /// <summary>
        /// The comfortable-play checkbox is on only when MaxLossChain is positive. For example, 5
        /// shows checked with a chain length of 5, and 0 shows unchecked. FillGameParametersWizard
        /// writes 0 back when the box is unchecked.
        /// </summary>
        private static void InitComfortablePlayAutocontrolControl(AutocontrolControl control, BLComfortablePlay comfortablePlay)
        {
            control.ChainMaxLengthMask = LocalValidityMasks.Integer2;
            control.ChainMaxLength = comfortablePlay.MaxLossChain;

            control.ComfortablePlayEnabled = comfortablePlay.SupportsComfortablePlay;
            control.ComfortablePlay = comfortablePlay.MaxLossChain > 0;
        }

        private static void InitJackpotsSettingsControl(JackpotsSettingsControl control, IServer server, BLJackpots jackpots)
        {
            control.TotalJackpotsMask = LocalValidityMasks.Percent;
            
            control.DataSource = jackpots.Jackpots;

            // The lambda captures this variable, so one edit form is shared across link clicks.
            // The form is brought to the front while it is open, and a new one is created once the
            // old one is disposed.
            EditJackpotInfoForm jackpotForm = null;

            control.OnOpenLink = jackpot =>
            {
                if (jackpotForm != null && !jackpotForm.IsDisposed)
                {
                    jackpotForm.BringToFront();
                }
                else
                {
                    var jackpotBean = new JackpotBean();
                    jackpotBean.CurrencyCode = GetSessionData(server).GetWalletCurrencyCode(jackpot.WalletId);

                    jackpotForm = new EditJackpotInfoForm(jackpotBean);
                }

                JackpotSettingsHelper.ShowEditJackpotsettingsForm(jackpotForm, jackpot, control.GridControl);
            };
        }

        /// <summary>
        /// Builds the total text and decides whether saving is allowed. When the wizard has no
        /// jackpots, the total stays 0. For example, with autocontrol not editable, 40 shows "Total
        /// Jackpot % = 40.0" as normal text with saving on. Exactly 100 shows as a warning but
        /// still allows saving. 120 shows a warning and disables saving.
        /// </summary>
        private static void UpdateInfoText(
          BLGameParametersWizardConfig gameParametersWizardConfig,
          BLBaseGameParametersWizard gameParametersWizard,
          JackpotsSettingsControl jackpotsSettingsControl,
          BaseGameSettingsForm form)
        {
          double totalPercent = 0;
          var text = string.Empty;
          if (gameParametersWizardConfig.AutocontrolEditable && gameParametersWizard.Jackpots != null)
            text += @" + ";
          if (gameParametersWizard.Jackpots != null)
          {
            text += @"Total Jackpot % ";
            totalPercent += jackpotsSettingsControl.TotalJackpots;
          }

          // The "n1" format prints one decimal place using the current culture's separators.
          text = text + @"= " + totalPercent.ToString(@"n1");
          if (totalPercent < 100)
          {
            form.TotalText = text;
            form.EnableSaving = true;
          } else if (totalPercent == 100)
          {
            form.TotalWarningText = text;
            form.EnableSaving = true;
          } else if (totalPercent > 100)
          {
            form.TotalWarningText = @"Warning! " + text + "\nCummulative charge must be equals or lower than 100%!";
            form.EnableSaving = false;
          }
        }

        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }

        /// <summary>
        /// The game math page is always enabled. The autocontrol page is enabled when either
        /// autocontrol or comfortable play is editable.
        /// </summary>
        public static void ShowPages(BaseGameSettingsForm form, IServer server, string gameName)
        {
            BLGameParametersWizardConfig wizardConfig = GetGameParametersWizardConfig(server, gameName);

            form.GameMathSettingsEnabled = true;
            form.AutocontrolControlSettingsEnabled = wizardConfig.AutocontrolEditable || wizardConfig.ComfortPlayEditable;
        }

        /// <summary>
        /// Entry point that fills every control on the form from the wizard. Each section is shown
        /// or initialised only when the config allows it and the wizard holds the matching object.
        /// </summary>
        public static void InitGameSettingsForm(BaseGameSettingsForm form, BLBaseGameParametersWizard gameParametersWizard,
            string gameName)
        {
            IServer server = gameParametersWizard.Server;
            BLGameParametersWizardConfig wizardConfig = GetGameParametersWizardConfig(server, gameName);

            GameMathSettingsControl gameMathSettingsControl = form.GameMathSettingsControl;
            BLBaseGameMath wizardGameMath = gameParametersWizard.GameMath;

            // game math don't exist for some games
            if (wizardGameMath != null)
                InitGameMathSettingsControl(gameMathSettingsControl, wizardGameMath, server, gameName);


            AutocontrolControl autocontrolControl = form.AutocontrolControl;
            JackpotsSettingsControl jackpotsSettingsControl = form.JackpotsSettingsControl;

            // The jackpot control gets the server's format provider even when the wizard has no
            // jackpots.
            IFormatProvider formatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);

            jackpotsSettingsControl.SetFormatProvider(formatProvider);


            BLAutocontrol autocontrol = gameParametersWizard.Autocontrol;
            if (wizardConfig.AutocontrolEditable && autocontrol != null)
            {
                autocontrolControl.AutoControlVisible = true;

                BLSessionData sessionData = GetSessionData(server);

                IDictionary<BLBaseGUID, BLWalletType> freeWallets = sessionData.GetWalletTypes(WalletAttributes.Free);

                BLBaseGame game = sessionData.GamesConfig.CasinoGamesDictionary[gameName];
                // Autocontrol settings are disabled when the game's wallet is one of the
                // free-wallet types.
                bool enabled = !freeWallets.Keys.Contains(game.Wallet);
                autocontrolControl.EnableAutoControlSettings(enabled);

                InitAutocontrolControl(autocontrolControl, autocontrol, server);
            }
            else
            {
                autocontrolControl.AutoControlVisible = false;
            }

            BLComfortablePlay comfortablePlay = gameParametersWizard.ComfortablePlay;
            if (wizardConfig.ComfortPlayEditable && comfortablePlay != null)
            {
                autocontrolControl.ComfortablePlayVisible = true;

                InitComfortablePlayAutocontrolControl(autocontrolControl, comfortablePlay);
            }
            else
            {
                autocontrolControl.ComfortablePlayVisible = false;
            }

            BLJackpots jackpots = gameParametersWizard.Jackpots;
            if (jackpots != null)
            {
                form.JackpotsSettingsEnabled = true;
                InitJackpotsSettingsControl(jackpotsSettingsControl, server, jackpots);
                // Every jackpot edit recomputes the total text and each jackpot's share of the
                // total.
                jackpotsSettingsControl.JackpotChanged += () =>
                {
                    UpdateInfoText(wizardConfig, gameParametersWizard, jackpotsSettingsControl, form);
                    UpdateJackpots(jackpotsSettingsControl.GridControl, jackpotsSettingsControl.TotalJackpots);
                };
                // This is set after the handler is attached, so if setting it raises
                // JackpotChanged, the text and the per-jackpot percents reflect the initial total.
                jackpotsSettingsControl.TotalJackpots = jackpots.JackpotsPercent;
            }
        }

        /// <summary>
        /// Multiplies each jackpot's share by the total; a total of 10 with a share of 0.25 gives a
        /// JackpotPercent of 2.5. The cast assumes the grid is bound to an
        /// ICollection&lt;BLJackpotSettings&gt;.
        /// </summary>
        private static void UpdateJackpots(DevExpress.XtraGrid.GridControl gridControl, double totalJackpots)
        {
            foreach (BLJackpotSettings jackpot in (ICollection<BLJackpotSettings>) gridControl.DataSource)
            {
                jackpot.JackpotPercent = totalJackpots * jackpot.Percent;
            }

            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// Reverses InitGameSettingsForm by writing the control values into the wizard, guarded by
        /// the same config flags and null checks used when filling the form.
        /// </summary>
        public static void FillGameParametersWizard(BaseGameSettingsForm form, BLBaseGameParametersWizard gameParametersWizard, string gameName)
        {
            AutocontrolControl autocontrolControl = form.AutocontrolControl;
            JackpotsSettingsControl jackpotsSettingsControl = form.JackpotsSettingsControl;
            GameMathSettingsControl gameMathSettingsControl = form.GameMathSettingsControl;

            BLAutocontrol autocontrol = gameParametersWizard.Autocontrol;
            BLComfortablePlay comfortablePlay = gameParametersWizard.ComfortablePlay;

            BLGameParametersWizardConfig wizardConfig = GetGameParametersWizardConfig(gameParametersWizard.Server, gameName);
            if (wizardConfig.AutocontrolEditable && gameParametersWizard.Autocontrol != null)
            {
                autocontrol.Controlled = autocontrolControl.AutoControl;

                // Only the amount changes; the original wallet of the bank amount is kept.
                autocontrol.BankAvailableAmount = new Money(
                    autocontrolControl.BankAmount, autocontrol.BankAvailableAmount.Wallet);
            }
            if (wizardConfig.ComfortPlayEditable && comfortablePlay != null)
            {
                comfortablePlay.MaxLossChain = autocontrolControl.ComfortablePlay ? autocontrolControl.ChainMaxLength : 0;
            }

            if (gameParametersWizard.Jackpots != null)
            {
                // A new BLJackpots is built from the grid rows and replaces the wizard's jackpots,
                // and then its total percent is set.
                var jackpots = new BLJackpots();
                foreach (BLJackpotSettings jackpot in (ICollection<BLJackpotSettings>) jackpotsSettingsControl.DataSource)
                {
                    jackpots.AddJackpot(jackpot);
                }

                gameParametersWizard.Jackpots = jackpots;

                jackpots.JackpotsPercent = jackpotsSettingsControl.TotalJackpots;
            }

            // The game math is rebuilt from the control on every fill, with no null check on the
            // wizard's existing math.
            gameParametersWizard.GameMath = CreateGameMath(gameMathSettingsControl, gameParametersWizard.Server, gameName);
        }
    }
}
