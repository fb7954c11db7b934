/*
 * Shows a manual bonus's settings in a non-modal read-only window, one line per setting. Call
 * hands the settings to an action logic that fills a bean, and the window is built only from that
 * logic's AfterLoadData callback, using whatever the bean then holds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.ViewManualBonus
{
    /// <summary>
    /// Shows, read-only, the bonus settings that a manual bonus's row carries: one line each, as
    /// the promotion editors describe them.
    /// </summary>
    internal class ViewManualBonusActionLogic
    {
        private readonly IServer server;

        public ViewManualBonusActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            var bean = new BonusSettingsBean();
            new SingleBonusSettingsActionLogic(bean, server)
            {
                AfterLoadData = loaded => Show(bean)
            }.Call(bonusSettings ?? new BLBaseBonusSetting[0]);
        }

        private static void Show(BonusSettingsBean bean)
        {
            var bonuses = new ListBox { Name = "Bonuses", Dock = DockStyle.Fill };
            // Each line is the Bonus text that BonusSettingDescription builds from a setting and
            // the bean's loaded data.
            bonuses.Items.AddRange(bean.BonusSettings.Select(setting => (object)new BonusSettingDescription(setting, bean.Data).Bonus).ToArray());
            var close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            var form = new Form { Text = "Manual bonus", StartPosition = FormStartPosition.CenterParent, CancelButton = close };
            // The fill-docked list is added before the bottom-docked button, so the button keeps
            // its strip and the list takes the rest.
            form.Controls.Add(bonuses);
            form.Controls.Add(close);
            // Show is non-modal, so Call returns while the window stays open. The Close button's
            // Cancel result, set as CancelButton, closes it.
            form.Show();
        }
    }
}
