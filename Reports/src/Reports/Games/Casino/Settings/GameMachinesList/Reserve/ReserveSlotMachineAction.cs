/*
 * Reserves the selected machine from a small dialog built in code. The nickname and hours are
 * typed in, and each click on Reserve sends RESERV_SLOT_MACHINE with the machine's guid. The call
 * does not wait for the server, and the reply is handled as BLGameMachine.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve
{
    /// <summary>
    /// Reserves the selected game machine for a player, by nickname, for some hours.
    /// </summary>
    class ReserveSlotMachineAction : GameMachineActionBase
    {
        public override string GetCaption()
        {
            return "Reserve game machine";
        }

        protected override string Permission => "Reserve casino game machine";

        protected override void Execute(BLBase selectedObject)
        {
            var machine = (BLGameMachine)selectedObject;
            var nicknameEdit = new TextEdit { Location = new Point(120, 12), Width = 150 };
            // Hours start at 1.
            var hoursEdit = new TextEdit { Location = new Point(120, 40), Width = 150, Text = "1" };
            // As the AcceptButton, this button is clicked by Enter.
            var reserveButton = new SimpleButton { Text = "Reserve", DialogResult = DialogResult.OK, Location = new Point(195, 72) };
            var form = new BaseForm { Text = GetCaption(), ClientSize = new Size(284, 106), AcceptButton = reserveButton };
            form.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Player nickname", Location = new Point(12, 15) }, nicknameEdit,
                new LabelControl { Text = "Hours", Location = new Point(12, 43) }, hoursEdit, reserveButton
            });
            reserveButton.Click += (sender, e) =>
            {
                // Only a whole number is read, with the invariant culture: "2" gives 2, while
                // "1.5" or empty text gives 0, which is then sent.
                int.TryParse(hoursEdit.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int hours);
                // The nickname is sent exactly as typed.
                var args = new TReservSlotMachineArgs { slotMachineGuid = TLConverter.PrepareGuid(machine.Guid), nickname = nicknameEdit.Text, reservHours = hours };
                SimplifiedServiceCall.AsyncCall(MethodIdCM.RESERV_SLOT_MACHINE, machine.Server, new object[] { args }, typeof(BLGameMachine));
            };
            // Show, not ShowDialog, so the rest of the program stays usable while the dialog is
            // open.
            form.Show();
        }
    }
}
