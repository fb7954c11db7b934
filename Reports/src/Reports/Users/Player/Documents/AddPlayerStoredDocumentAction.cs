/*
 * Attaches an uploaded file to the selected player's account. Execute opens AddDocumentForm
 * without blocking and sets its Save callback. That callback builds a player-type BLUser from the
 * player's GUID and wraps the form's bytes, file name and description in a BLStoredDocument. It
 * verifies the document and then starts an ADD_STORED_DOCUMENT call before closing the form.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using System;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    class AddPlayerStoredDocumentAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Attach document";
		}

		protected override string Permission
        {
            get { return "Attach document to player account (Player Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The selected object must be a BLPlayerSummaryInfo, or the cast throws.
            var playerInfo = (BLPlayerSummaryInfo)selectedObject;

            var form = new AddDocumentForm();
            form.Text = this.GetCaption();
            // Runs later, when the form invokes Save; it captures playerInfo and form.
            form.Save = () =>
            {
                var bytes = form.Content;

                var player = playerInfo.Player;
                // Only the user type and GUID are set; this user is passed to BLStoredFile with
                // the file details.
                var user = new BLUser(playerInfo.Server);
                user.UserType = SessionDataCache.Instance[playerInfo.Server].Constants.UserTypes.Player;
                user.Guid = new BLGUID(player.Guid);

                var document = new BLStoredDocument();

                document.FileContent = new BLStoredFileContent(bytes);
				document.StoredFile = new BLStoredFile(user.Server, form.FileNme, form.Description, user);
				var errors = document.Verify();
				// When Verify returns errors, they are joined into one message and the form stays
				// open, so the user can correct the input and save again.
				if (!CollectionUtils.IsEmpty(errors))
				{
					MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errors));
					return;
				}

				var method = new CasinoServiceMethodCall(MethodIdCM.ADD_STORED_DOCUMENT,
					new object[] { document.CreateTransport() }, user.Server);
                // The call is started but not awaited, and the form closes right away, whatever
                // the call's outcome.
                method.StartAsync();
                form.Close();
            };
            // Show, not ShowDialog, so Execute returns while the form is still open.
            form.Show();
        }
    }
}
