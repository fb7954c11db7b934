/*
 * Hosts three child controls: a seats check list, a games check list and a min/max range control.
 * The range control is exposed to the base class through MinMaxControl. AddSeats and AddGames
 * refill their lists through Invoke. GetSeats and GetGames hand the caller's collection to
 * CheckedComboHelper together with the matching list box. The ReadOnly flag is kept in one field
 * and pushed to every child. Because a refill reapplies that field afterwards, the flag may be set
 * before or after items are loaded.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    internal partial class RummyFilterControl : PokerStoppaFilterBaseControl, IReadOnlyControl
    {
        private bool isReadOnly;

        public RummyFilterControl()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// Lets the shared base class work with the range control that the designer code creates.
        /// </summary>
        public override MinMaxFilterControl MinMaxControl
        {
            get
            {
                return this.minMaxFilterControl;
            }
        }

        #region Seats

        public void AddSeats(
            ListSelector list)
        {
            // Invoke runs the refill on the thread that owns the control's handle and blocks the
            // caller until it finishes, so this can be called from a worker thread once the handle
            // exists.
            Invoke(new MethodInvoker(() =>
                {
                    this.seatsList.CheckedListBoxControl.Items.Clear();
                    CheckedComboHelper.AddComboDictionaryItems(list, this.seatsList.CheckedListBoxControl);
                    // Reapplied after the refill so a ReadOnly value set earlier also covers the
                    // newly added items.
                    this.seatsList.ReadOnly = isReadOnly;
                }));
        }

        public void GetSeats(ListSelector list)
        {
            // Unlike AddSeats this does not go through Invoke, so it runs on the caller's thread.
            CheckedComboHelper.SelectItems(list, this.seatsList.CheckedListBoxControl);
        }

        #endregion Seats

        #region Games
        public void AddGames(CheckedComboDictionaryItems<BLBaseGUID> list)
        {
            Invoke(new MethodInvoker(() =>
                {
                    this.gamesList.CheckedListBoxControl.Items.Clear();
                    CheckedComboHelper.AddComboDictionaryItems(list, this.gamesList.CheckedListBoxControl);
                    // Same reason as for seats: the stored flag is reapplied after the items are
                    // replaced.
                    this.gamesList.ReadOnly = isReadOnly;
                }));
        }

        public void GetGames(CheckedComboDictionaryItems<BLBaseGUID> list)
        {
            CheckedComboHelper.SelectCheckedComboDictionaryItems(list, this.gamesList.CheckedListBoxControl);
        }

        #endregion Games

        #region IReadOnlyControl Members

        public bool ReadOnly
        {
            get
            {
                return isReadOnly;
            }
            set
            {
                isReadOnly = value;
                // Setting the flag updates all three children at once, whatever their current
                // state.
                UpdateReadOnly();
            }
        }

        private void UpdateReadOnly()
        {
            this.seatsList.ReadOnly = isReadOnly;
            this.gamesList.ReadOnly = isReadOnly;
            this.minMaxFilterControl.ReadOnly = isReadOnly;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // class releases the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
