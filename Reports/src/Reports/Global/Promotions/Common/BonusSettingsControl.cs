/*
 * Shows a bean's bonus settings as description lines and lets the user add or remove them. Add and
 * Remove each build a new sequence of settings, hand it to the bean's SetBonusSettings, redraw
 * everything through ShowSettings and raise Changed. ShowSettings must run first, because both
 * buttons return without doing anything while no bean is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// The bonus settings of a bean, one line each: the user adds a bonus of an offered kind (a
    /// level upgrade to the level chosen) or removes the selected one; Changed tells the form.
    /// </summary>
    internal class BonusSettingsControl : FlowLayoutPanel
    {
        private readonly ListBox bonuses = new ListBox { Name = "Bonuses", Width = 300, Height = 80 };
        private readonly ComboBox type = new ComboBox { Name = "BonusType", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key", Width = 300 };
        private readonly ComboBox level = new ComboBox { Name = "Level", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key", Width = 300 };
        private readonly CheckBox forcibly = new CheckBox { Name = "Forcibly", Text = "Change level forcibly", Width = 300 };
        /// <summary>
        /// Null until ShowSettings is first called; it is set again at every redraw.
        /// </summary>
        private BonusSettingsBean bean;

        public event EventHandler Changed;

        public BonusSettingsControl()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoSize = true;
            var add = new Button { Name = "Add", Text = "Add bonus" };
            var remove = new Button { Name = "Remove", Text = "Remove bonus" };
            add.Click += (sender, args) => Add();
            remove.Click += (sender, args) => Remove();
            Controls.AddRange(new Control[] { bonuses, new Label { Text = "Bonus" }, type, new Label { Text = "Level" }, level, forcibly, add, remove });
        }

        /// <summary>
        /// Shows the bean's settings and the kinds it offers.
        /// </summary>
        public void ShowSettings(BonusSettingsBean settingsBean)
        {
            bean = settingsBean;
            // Each call rebinds both combos to fresh lists; without data, the level list is empty.
            type.DataSource = bean.AvailableBonusTypes.ToList();
            level.DataSource = (bean.Data?.LevelNames ?? new Dictionary<BLBaseGUID, string>()).ToList();
            bonuses.Items.Clear();
            // Without data no line is drawn, and Add does nothing either.
            if (bean.Data != null)
                bonuses.Items.AddRange(bean.BonusSettings.Select(setting => (object)new BonusSettingDescription(setting, bean.Data).Bonus).ToArray());
        }

        private void Add()
        {
            if (bean?.Data == null || type.SelectedValue == null)
                return;
            // The level and the forcibly flag are passed for every kind of bonus; the level is
            // null when nothing is selected.
            BLBaseBonusSetting setting = bean.Data.Create((BLBaseGUID)type.SelectedValue, level.SelectedValue as BLBaseGUID, forcibly.Checked);
            bean.SetBonusSettings(bean.BonusSettings.Concat(new[] { setting }));
            ShowSettings(bean);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private void Remove()
        {
            // The list index equals the index in BonusSettings, because the lines are added in the
            // same order; -1 means nothing is selected.
            int index = bonuses.SelectedIndex;
            if (bean == null || index < 0)
                return;
            // Example: with three settings and index 1 selected, settings 0 and 2 are kept.
            bean.SetBonusSettings(bean.BonusSettings.Where((setting, i) => i != index));
            ShowSettings(bean);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
