/*
 * Writes the selected withdrawal operations as a headerless, unquoted, seven-column
 * comma-separated file and, once the user saves it, marks them processed on the server. Each row
 * uses the Fields ordinals as column positions. GetLine joins the values of a row. The batch
 * column holds the UTC export date, which is the same for every row. The server-based Execute
 * overload throws NotImplementedException.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.eWalletXpress;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.EcoCard
{
	internal class ExportToEcoCardFileAction : MultiSelectionReportAction
	{
		/// <summary>
		/// Declaration order sets the column order in each output row, for example TxID is the
		/// fourth column.
		/// </summary>
		private enum Fields
		{
			MerchantAccountNumber,
			ClientAccountNumber,
			ClientAccountNumberAtMerchant,
			TxID,
			TxBatchNumber,
			Amount,
			Currency
		}

		public override string GetCaption()
		{
			return "Export to file";
		}

		protected override string Permission => "ecoPayz withdrawals export";

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			throw new NotImplementedException();
		}

		protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			string fileData = string.Empty;

			MethodId methodName = null;

			if (selectedObjects.First() is BLWithdrawalByCheckOperation)
			{

				// Computed once before the loop, so every row in one export carries the same
				// eight-digit year-month-day batch value.
				var processingDate = TimeZoneManager.Instance.GetUtcNow().ToString("yyyyMMdd");
				foreach (BLWithdrawalByCheckOperation oper in selectedObjects)
				{
					// The size equals the seven Fields members; every column is assigned below.
					string[] line = new string[7];

					line[(int)Fields.MerchantAccountNumber] = oper.MerchantId;
					line[(int)Fields.ClientAccountNumber] = oper.PaymentMeansNumber;
					// Account gives the player's account, or the webmaster login when there is no
					// player.
					line[(int)Fields.ClientAccountNumberAtMerchant] = oper.Account;
					// "F0" rounds to whole units with no group separators, so 1234.5 becomes "1235".
					line[(int)Fields.Amount] = oper.Amount.Value.ToString("F0");
					line[(int)Fields.Currency] = oper.AmountCurrency;
					line[(int)Fields.TxID] = oper.TrackId;
					line[(int)Fields.TxBatchNumber] = processingDate;
					fileData += GetLine(line) + "\n";
				}

				methodName = MethodIdCM.SET_CHECKS_LIST_PROCESSING_STATUS;
			}

			var saveFileDialog = new SaveFileDialog
			{
				DefaultExt = "csv",
				AddExtension = true,
				Filter = "Comma delimited (*.csv)|*.csv|All files (*.*)|*.*"
			};

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				var writer = new StreamWriter(saveFileDialog.FileName, false);
				writer.Write(fileData);
				writer.Flush();
				writer.Close();

				new CasinoServiceMethodCall(methodName, new object[]
				{
					TLConverter.PrepareGuidArray(selectedObjects.Select(obj => obj.Guid).ToList()),
					SessionDataCache.Instance[controller.CurrentServer].Constants.PaymentProcessingStatus.Processed
				},
				controller.CurrentServer).Call();
			}
		}

		/// <summary>
		/// Joins the raw values with commas and adds no quoting. A null value adds nothing after
		/// its separator, so ["A","B",null,"C"] becomes "A,B,,C".
		/// </summary>
		private static string GetLine(string[] line)
		{
			string returnLine = "";
			foreach (string s in line)
			{
				if (returnLine != "")
				{
					returnLine += ",";
				}
				if (s != null)
				{
					returnLine += s;
				}
				else
				{
					returnLine = returnLine ?? "";
				}
			}
			return returnLine;
		}
	}
}
