/*
 * Exports the selected withdrawal-by-check operations to a CSV file and then marks them as
 * processed on the server. When the first selected object is such an operation, every selected
 * object becomes one comma-separated line of quoted values. The user then picks a file in a save
 * dialog, the text is written to it, and a single server call sets the processing status for all
 * selected GUIDs. Cancelling the dialog ends the action before the file is written and before the
 * status call is made.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.eWalletXpress
{
	class ExportToEWaletFileAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Export to file";
		}

		protected override string Permission => "SM_OLD_FUNCTIONALITY";
		protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			string str = string.Empty;
			MethodId setProcStatus = null;
			if (selectedObjects.First() is BLWithdrawalByCheckOperation)
			{
				// The foreach casts every selected object, so a selection that mixes in other
				// types throws InvalidCastException.
				foreach (BLWithdrawalByCheckOperation cbt in selectedObjects)
				{
					// The array has 20 slots while Fields uses only the first ten, so each line
					// ends with ten empty quoted values.
					string[] line = new string[20];

					BLPlayerPersonal personalInfo = cbt.PlayerPersonal;

					line[(int)Fields.MerchantId] = cbt.MerchantExtId;
					line[(int)Fields.UserAccountNumber] = cbt.PaymentMeansNumber;
					line[(int)Fields.FirstName] = personalInfo?.FirstName;
					line[(int)Fields.LastName] = personalInfo?.LastName;
					// The null-conditional operator guards only personalInfo; if Phone or
					// ActiveEmail is null, dereferencing it still throws.
					line[(int)Fields.Telephone] = personalInfo?.Phone.Number;
					line[(int)Fields.EMail] = personalInfo?.ActiveEmail.Email;
					line[(int)Fields.UserAccount] = personalInfo?.Account;

					// Formats with two decimals using the current culture, so 12.5 becomes 12.50
					// with that culture's decimal separator; a null Amount throws.
					line[(int)Fields.Amount] = cbt.Amount.Value.ToString("0.00");
					line[(int)Fields.Currency] = cbt.AmountCurrency;
					line[(int)Fields.MerchantDataId] = cbt.TrackId;

					str += GetLine(line) + "\n";
				}
				setProcStatus = MethodIdCM.SET_CHECKS_LIST_PROCESSING_STATUS;
			}

			SaveFileDialog saveFileDialog = new SaveFileDialog
			{
				DefaultExt = "csv",
				AddExtension = true,
				Filter = @"Comma delimited (*.csv)|*.csv|All files (*.*)|*.*"
			};
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
				return;
			var writer = new StreamWriter(saveFileDialog.FileName, false);
			writer.Write(str);
			writer.Flush();
			writer.Close();

			new CasinoServiceMethodCall(setProcStatus, new object[] { TLConverter.PrepareGuidArray(selectedObjects.Select(obj => obj.Guid).ToList()), SessionDataCache.Instance[controller.CurrentServer].Constants.PaymentProcessingStatus.Processed }, controller.CurrentServer).Call();
		}

		/// <summary>
		/// Wraps each entry in double quotes and joins the entries with commas, writing null as an
		/// empty pair of quotes. For example, ["a", null] yields "a","".
		/// </summary>
		private static string GetLine(string[] line)
		{
			string str = "";
			foreach (string t in line)
			{
				if (str != "")
				{
					str += ",";
				}
				
				if(t != null)
				{
					str = str + "\"" + t + "\"";
				}
				else
				{
					str += "\"\"";
				}

			}
			return str;
		}

		/// <summary>
		/// Column positions in each output line: the values are array indexes from MerchantId at 0
		/// through MerchantDataId at 9.
		/// </summary>
		private enum Fields : int
		{
			MerchantId = 0,
			UserAccountNumber,
			FirstName,
			LastName,
			Telephone,
			EMail,
			UserAccount,
			Amount,
			Currency,
			MerchantDataId,
		}
	}
}
