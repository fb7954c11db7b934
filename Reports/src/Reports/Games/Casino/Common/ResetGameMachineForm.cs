/*
 * Provides a confirmation dialog for resetting game machines. Reset runs the OnReset callback and
 * then closes the dialog, while Cancel only closes it. ResetSlotGameForm adds a radio group of
 * reset options; callers fill it with AddResetParameter and read the choice through
 * ResetParameterIndex.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    public partial class ResetGameMachineForm : Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseForm
    {
        /// <summary>
        /// Public callback field, run only by the Reset button; null-conditional invocation means
        /// leaving it unset just closes the form.
        /// </summary>
        public SimpleHandler OnReset;

        public ResetGameMachineForm()
        {
            InitializeComponent();
        }

        public string WarningText
        {
            set
            {
                warningLabel.Text = value;
            }
        }

        private void resetBtn_Click(object sender, EventArgs e)
        {
            OnReset?.Invoke();
            Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    public partial class ResetSlotGameForm : ResetGameMachineForm
    {
        public ResetSlotGameForm()
        {
            // The base constructor has already run the base InitializeComponent; this call runs
            // the derived one, which adds the radio group and moves the inherited label and
            // buttons.
            InitializeComponent();
        }

        /// <summary>
        /// Every call appends one option and reselects index 0, so the first added option stays the
        /// default whatever the number of calls.
        /// </summary>
        public void AddResetParameter(string paramCaption)
        {
            RadioGroupItem item = new RadioGroupItem();
            item.Description = paramCaption;
            resetOptonsRG.Properties.Items.Add(item);
            resetOptonsRG.SelectedIndex = 0;
        }

        public int ResetParameterIndex
        {
            get
            {
                return resetOptonsRG.SelectedIndex;
            }
        }
    }
}
