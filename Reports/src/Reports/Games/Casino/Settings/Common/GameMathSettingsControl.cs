/*
 * Lays out the game math page and exposes its editors as properties; the owner supplies the
 * frequency editors and the preset actions. The payout is edited in one of two controls.
 * PredefinedPayoutPercents picks which one is visible and which one PayoutPercent reads, while
 * writes go to both. Frequency editors are added between BeginUpdateGameMathSettings and
 * EndUpdateGameMathSettings, kept in adding order for GetGameSettingControl, and dropped again by
 * ClearSettings. Preset list changes may come from any thread and are moved to the control's own
 * thread first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// The game math page: the payout percent (a slider, or a list when only some percents are
    /// allowed), the payout and natural game flags, the combinations' frequencies and the presets
    /// with their add, apply and delete buttons.
    /// </summary>
    internal class GameMathSettingsControl : UserControl
    {
        private readonly VerticalSettingsControl payoutSlider = new VerticalSettingsControl { Caption = "Payout %", Dock = DockStyle.Left };
        private readonly ComboBoxEdit payoutList = new ComboBoxEdit { Dock = DockStyle.Top, Visible = false };
        private readonly CheckEdit usePayoutEdit = new CheckEdit { Text = "Use payout percent", Dock = DockStyle.Top };
        private readonly CheckEdit naturalGameEdit = new CheckEdit { Text = "Natural game", Dock = DockStyle.Top };
        private readonly LabelControl probabilityLabel = new LabelControl { Text = "Probability measures (0..256)", Dock = DockStyle.Top };
        private readonly FlowLayoutPanel settingsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly ListBox presetsList = new ListBox { Dock = DockStyle.Fill };
        /// <summary>
        /// Mirrors settingsPanel's children in adding order, so an editor can be found by index
        /// without going through the panel.
        /// </summary>
        private readonly List<VerticalSettingsControl> settings = new List<VerticalSettingsControl>();
        private bool predefinedPayoutPercents;

        public GameMathSettingsControl()
        {
            var presetsPanel = new Panel { Dock = DockStyle.Right, Width = 180 };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            // Each button gets a lambda that reads the property at click time. Handlers assigned
            // to Add, Apply or Delete after construction are therefore the ones that run.
            buttons.Controls.AddRange(new Control[] { Button("Add", () => Add), Button("Apply", () => Apply), Button("Delete", () => Delete) });
            presetsPanel.Controls.Add(presetsList);
            presetsPanel.Controls.Add(buttons);
            // settingsPanel goes in first because WinForms docks the last-added controls first.
            // The fill panel then takes only the space the edge-docked controls leave.
            Controls.Add(settingsPanel);
            Controls.Add(probabilityLabel);
            Controls.Add(naturalGameEdit);
            Controls.Add(usePayoutEdit);
            Controls.Add(payoutList);
            Controls.Add(payoutSlider);
            Controls.Add(presetsPanel);
        }

        public Action Add { get; set; }

        public Action Apply { get; set; }

        public Action Delete { get; set; }

        /// <summary>
        /// Null when nothing is selected or when the selected item is not a BLGameParametersPreset.
        /// </summary>
        public BLGameParametersPreset SelectedPreset => presetsList.SelectedItem as BLGameParametersPreset;

        public ValidityData PayoutPercentValueMask
        {
            set => payoutSlider.ValueMask = value;
        }

        public Control PayoutSettingsControl => payoutSlider;

        public bool ProbabilityMeasuresVisible
        {
            // The chained assignment shows or hides the label and the frequency panel together.
            set => probabilityLabel.Visible = settingsPanel.Visible = value;
        }

        /// <summary>
        /// True when the payout is chosen from AllowedPayoutPercents instead of the slider.
        /// </summary>
        public bool PredefinedPayoutPercents
        {
            get => predefinedPayoutPercents;
            set
            {
                predefinedPayoutPercents = value;
                payoutList.Visible = value;
                payoutSlider.Visible = !value;
            }
        }

        public double[] AllowedPayoutPercents
        {
            set
            {
                payoutList.Properties.Items.Clear();
                foreach (double percent in value)
                    payoutList.Properties.Items.Add(percent);
            }
        }

        public bool SupportsNaturalGame
        {
            get => naturalGameEdit.Checked;
            set => naturalGameEdit.Checked = value;
        }

        /// <summary>
        /// A plain flag kept for the owner; no control on this page reads or shows it.
        /// </summary>
        public bool SupportsPayoutPercent { get; set; }

        public bool UsePayoutPercent
        {
            get => usePayoutEdit.Checked;
            set => usePayoutEdit.Checked = value;
        }

        public double PayoutPercent
        {
            // In list mode, an empty choice reads as 0.0. The chosen item is converted with the
            // invariant culture, so an item 97.5 reads back as 97.5.
            get => PredefinedPayoutPercents ? Convert.ToDouble(payoutList.EditValue ?? 0.0, CultureInfo.InvariantCulture) : payoutSlider.Value;
            set
            {
                // Both editors get the value, so it stays the same after PredefinedPayoutPercents
                // is switched.
                payoutSlider.Value = value;
                payoutList.EditValue = value;
            }
        }

        public void ClearSettings()
        {
            settingsPanel.Controls.Clear();
            settings.Clear();
            // Also returns the payout to slider mode, so the next game uses the slider unless it
            // sets a list again.
            PredefinedPayoutPercents = false;
        }

        public void BeginUpdateGameMathSettings()
        {
            // Must be paired with EndUpdateGameMathSettings. Layout of the panel waits until then,
            // so a batch of added editors is laid out once.
            settingsPanel.SuspendLayout();
        }

        public void EndUpdateGameMathSettings()
        {
            settingsPanel.ResumeLayout();
        }

        public void AddGameMathSettings(VerticalSettingsControl control)
        {
            settings.Add(control);
            settingsPanel.Controls.Add(control);
        }

        public VerticalSettingsControl GetGameSettingControl(int index)
        {
            // The index counts AddGameMathSettings calls since the last ClearSettings; an index
            // outside that range throws.
            return settings[index];
        }

        public void AddPresets(IEnumerable<object> presets)
        {
            // presets.ToArray() runs inside the lambda, so the sequence is enumerated when the
            // queued call runs, not when AddPresets is called.
            InvokeOnOwnThread(() => presetsList.Items.AddRange(presets.ToArray()));
        }

        public void AddPreset(object preset)
        {
            InvokeOnOwnThread(() => presetsList.Items.Add(preset));
        }

        public void DeletePreset(object preset)
        {
            InvokeOnOwnThread(() => presetsList.Items.Remove(preset));
        }

        private void InvokeOnOwnThread(MethodInvoker action)
        {
            // From another thread, the change is queued with BeginInvoke and happens after this
            // call returns. On the control's own thread it runs at once.
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        private static SimpleButton Button(string text, Func<Action> action)
        {
            var button = new SimpleButton { Text = text, Width = 52 };
            // Nothing happens when the property is null at click time.
            button.Click += (sender, e) => action()?.Invoke();
            return button;
        }
    }
}
