/*
 * Builds the settings form from three fixed pages. Each page is created once in a field
 * initializer and is added to the inherited tabControl only when its Enabled setter gets true;
 * false removes it again. ShowPage keeps the three pages in a fixed rank whatever order they are
 * switched on in. Pages added through AddFirstPage rank before all of them. The total under the
 * pages is one inherited label, black for a normal total and red for a warning.
 */
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.TabbedWizardForm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// The game settings form: game math, autocontrol and jackpots pages, each shown only once it
    /// is enabled, and the total charge under them.
    /// </summary>
    internal class BaseGameSettingsForm : TabbedWizardForm
    {
        private readonly TabPage gameMathPage = Page("Game math", new GameMathSettingsControl());
        private readonly TabPage autocontrolPage = Page("Autocontrol", new AutocontrolControl());
        private readonly TabPage jackpotsPage = Page("Jackpots", new JackpotsSettingsControl());

        /// <summary>
        /// Each page holds exactly the one control Page put in, so Controls[0] is always that
        /// control. The accessors work whether or not the page is shown.
        /// </summary>
        public GameMathSettingsControl GameMathSettingsControl => (GameMathSettingsControl)gameMathPage.Controls[0];

        public AutocontrolControl AutocontrolControl => (AutocontrolControl)autocontrolPage.Controls[0];

        public JackpotsSettingsControl JackpotsSettingsControl => (JackpotsSettingsControl)jackpotsPage.Controls[0];

        public bool GameMathSettingsEnabled
        {
            set => ShowPage(gameMathPage, value, 0);
        }

        public bool AutocontrolControlSettingsEnabled
        {
            set => ShowPage(autocontrolPage, value, 1);
        }

        public bool JackpotsSettingsEnabled
        {
            set => ShowPage(jackpotsPage, value, 2);
        }

        public string TotalText
        {
            set => SetTotal(value, Color.Black);
        }

        public string TotalWarningText
        {
            set => SetTotal(value, Color.Red);
        }

        /// <summary>
        /// Puts a page of the form's own values before the settings pages.
        /// </summary>
        public void AddFirstPage(string text, Control control)
        {
            tabControl.TabPages.Insert(0, Page(text, control));
            // Selecting index 0 opens the new page, even if another page was selected before.
            tabControl.SelectedIndex = 0;
        }

        private void SetTotal(string text, Color color)
        {
            warningLabel.ForeColor = color;
            warningLabel.Text = text;
        }

        /// <summary>
        /// Pages keep the order game math, autocontrol, jackpots whatever order they are shown in.
        /// </summary>
        private void ShowPage(TabPage page, bool visible, int order)
        {
            if (!visible)
            {
                tabControl.TabPages.Remove(page);
                return;
            }

            // Showing a page that is already shown does nothing, so a repeated true never adds it
            // twice.
            if (tabControl.TabPages.Contains(page))
                return;
            // Walks past every page of lower rank. Pages from AddFirstPage rank -1, so they always
            // stay in front. Example: with the first page, game math and jackpots shown, enabling
            // autocontrol (rank 1) passes ranks -1 and 0, stops at jackpots (rank 2), and inserts
            // the page at index 2.
            int index = 0;
            while (index < tabControl.TabCount && Order(tabControl.TabPages[index]) < order)
                index++;
            tabControl.TabPages.Insert(index, page);
        }

        private int Order(TabPage page)
        {
            return page == gameMathPage ? 0 : page == autocontrolPage ? 1 : page == jackpotsPage ? 2 : -1;
        }

        private static TabPage Page(string text, Control control)
        {
            // Fill docking makes the control take the whole page.
            control.Dock = DockStyle.Fill;
            var page = new TabPage(text);
            page.Controls.Add(control);
            return page;
        }
    }
}
