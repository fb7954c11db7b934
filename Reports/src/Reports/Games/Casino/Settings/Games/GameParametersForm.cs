/*
 * Extends the shared game-settings wizard form with a hierarchy note, game and currency labels,
 * and two preset window sizes. The parameters wizard helper sets the labels and chooses the size
 * before showing the form. Both resize methods marshal the change through Invoke onto the thread
 * that owns the form.
 */
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.TabbedWizardForm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    internal partial class GameParametersForm : BaseGameSettingsForm
    {
        private const int FORM_SHORT_WIDTH = 810;
        private const int FORM_SHORT_HIGHT = 340;
        private const int FORM_FULL_WIDTH = 1155;
        private const int FORM_FULL_HIGHT = 425;

        public GameParametersForm()
        {
            InitializeComponent();
            // The hierarchy note starts hidden, and callers reveal it through NoteVisible.
            NoteVisible = false;
        }

        /// <summary>
        /// Write-only: it toggles the note label, and there is no getter to read the state back.
        /// </summary>
        public bool NoteVisible
        {
            set { this.noteLabel.Visible = value; }
        }

        public void SetShortSize()
        {
            // Invoke runs the resize synchronously on the form's owning thread before returning.
            base.Invoke(new MethodInvoker(() => { Size = new Size(FORM_SHORT_WIDTH, FORM_SHORT_HIGHT); }));
        }

        public void SetFullSize()
        {
            base.Invoke(new MethodInvoker(() => { Size = new Size(FORM_FULL_WIDTH, FORM_FULL_HIGHT); }));
        }

        public void SetGameCaption(string gameCaption)
        {
            this.gameLabelControl.Text = gameCaption;
        }

        public void SetCurrencyCode(string currencyCode)
        {
            this.currencyLabelControl.Text = currencyCode;
        }
    }
}
