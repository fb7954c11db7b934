/*
 * Edits the comp points levels held in CompPointsLevelsBean. The bean fills the list through
 * OnLoad; picking a level loads its bonus settings from BonusDictionary into the shared
 * BonusSettingsBean and shows them, and every change in the editor is written back to both the
 * level and the dictionary. Save and Cancel are left to the bean's callbacks; the form closes with
 * OK only when OnSave reports success.
 */
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

/// <summary>
/// The levels, and the benefits of the one chosen, which the admin adds or removes; Save sends
/// all the levels and closes once the server has taken them.
/// </summary>
internal class CompPointsLevelsForm : Form
{
    private readonly CompPointsLevelsBean bean;
    private readonly ListBox levels = new ListBox { Name = "Levels", Dock = DockStyle.Left, Width = 160 };
    private readonly BonusSettingsControl benefits = new BonusSettingsControl { Name = "Benefits", Dock = DockStyle.Fill };
    private readonly Button details = new Button { Name = "Details", Text = "Payout details", Enabled = false };

    public CompPointsLevelsForm(CompPointsLevelsBean bean, string serverUrl)
    {
        this.bean = bean;
        Text = "Manage levels";
        Width = 520;
        Height = 420;
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        var cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
        var save = new Button { Name = "Save", Text = "Save" };
        buttons.Controls.AddRange(new Control[] { cancel, save, details });
        // Docked controls lay out from the last added, so the buttons take the bottom, the list
        // the left and the editor fills what remains.
        Controls.Add(benefits);
        Controls.Add(levels);
        Controls.Add(buttons);
        CancelButton = cancel;

        levels.SelectedIndexChanged += (sender, args) => ShowBenefits();
        benefits.Changed += (sender, args) =>
        {
            if (levels.SelectedItem is CompPointsLevel level)
            {
                level.Benefits.BonusesSettings = bean.BonusSettingsBean.BonusSettings;
                // Keyed by level id, so picking the level again shows the edited settings.
                bean.BonusDictionary[level.Id] = level.Benefits.BonusesSettings;
            }
        };
        details.Click += (sender, args) =>
        {
            if (levels.SelectedItem is CompPointsLevel level)
                bean.OpenLevelBenefitDetails?.Invoke(level.ToString(), level.Id);
        };
        save.Click += (sender, args) => bean.Save?.Invoke();
        cancel.Click += (sender, args) => bean.OnCancel?.Invoke();
        bean.OnLoad = loaded =>
        {
            // Null Levels gives an empty list; setting SelectedItem raises SelectedIndexChanged
            // and so shows that level's benefits, or none if no id matches.
            levels.Items.AddRange((bean.Levels ?? new CompPointsLevel[0]).Cast<object>().ToArray());
            levels.SelectedItem = bean.Levels?.FirstOrDefault(level => level.Id.Equals(bean.SelectedLevelId));
        };
        bean.OnSave = saved =>
        {
            if (saved)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        };
    }

    private void ShowBenefits()
    {
        var level = levels.SelectedItem as CompPointsLevel;
        // Details needs both a chosen level and the bean's LevelBenefitDetailsEnabled flag.
        details.Enabled = level != null && bean.LevelBenefitDetailsEnabled;
        if (level == null || bean.BonusSettingsBean == null)
            return;
        bean.BonusSettingsBean.SetBonusSettings(bean.BonusDictionary[level.Id]);
        benefits.ShowSettings(bean.BonusSettingsBean);
    }
}
