/*
 * Builds a quoted CSV export of the selected check withdrawals, lets the user save it, and then
 * marks every selected operation as processed on the server. The controller-based Execute writes a
 * header row built from the Fields names. It then writes one 20-column row per operation, using
 * each Fields value as the column index, so rows stay aligned with the header. GetLine joins each
 * row into a line. The file is written, and the status call made, only after the save dialog
 * returns OK. The server-based Execute overload throws NotImplementedException.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.eWalletXpress;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.ChecksList
{
	internal class ExportToFileAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Export to file";
		}

		protected override string Permission
		{
			get { return "SM_OLD_FUNCTIONALITY"; }
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Accumulates the whole file in one string before any dialog is shown, so cancelling the
		/// dialog costs only the string building.
		/// </summary>
		protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			string fileData = string.Empty;

			// Header text is each enum member's name, so renaming or reordering a Fields member
			// changes the exported header and the column positions together.
			string[] headerLine =
			{
				Fields.RecipientName.ToString(),
				Fields.RecipientEmail.ToString(),
				Fields.RecipientStreet.ToString(),
				Fields.RecipientCity.ToString(),
				Fields.RecipientState.ToString(),
				Fields.RecipientZipCode.ToString(),
				Fields.RecipientCountry.ToString(),
				Fields.CheckDate.ToString(),
				Fields.CheckNumber.ToString(),
				Fields.Amount.ToString(),
				Fields.Memo.ToString(),
				Fields.Reference.ToString(),
				Fields.BankAccountName.ToString(),
				Fields.Category.ToString(),
				Fields.SplitTransaction.ToString(),
				Fields.SplitReference.ToString(),
				Fields.SplitReferenceDate.ToString(),
				Fields.SplitDescription.ToString(),
				Fields.SplitAmount.ToString(),
				Fields.SplitDiscount.ToString()
			};

			fileData += GetLine(headerLine) + "\n";

			MethodId methodName = null;

			// Data rows are added only when the first selected item is a withdrawal operation;
			// First throws InvalidOperationException on an empty selection.
			if (selectedObjects.First() is BLWithdrawalByCheckOperation)
			{
				foreach (BLWithdrawalByCheckOperation oper in selectedObjects)
				{
					// The size matches the 20 Fields members. Columns never assigned here,
					// Reference through SplitDiscount, stay null and are written as empty quoted
					// fields.
					string[] line = new string[20];

					BLPlayerPersonal playerPersonal = oper.PlayerPersonal;
					// A webmaster-only operation has a null PlayerPersonal; its recipient
					// columns are left empty.
					if (playerPersonal != null)
					{
						line[(int)Fields.RecipientName] = oper.PlayerPersonal.Player.FullName;
						line[(int)Fields.RecipientEmail] = oper.PlayerPersonal.Player.Account;
						line[(int)Fields.RecipientStreet] = playerPersonal.Address;
						line[(int)Fields.RecipientCity] = playerPersonal.City;
						line[(int)Fields.RecipientState] = playerPersonal.State;
						line[(int)Fields.RecipientZipCode] = playerPersonal.Zipcode;
						line[(int)Fields.RecipientCountry] = playerPersonal.Country.ToString();
					}
					// Converts the remit date to local time and appends the time zone manager's
					// offset text in parentheses, so the date's zone is visible in the file.
					line[(int)Fields.CheckDate] = TimeZoneManager.Instance.GetLocal(oper.RemitDate).ToShortDateString() + " (" + TimeZoneManager.Instance.OffsetString + ")";
					line[(int)Fields.CheckNumber] = "Print";
					// "n2" uses the current culture's group separators; in en-US, 1234.5 becomes
					// "1,234.50". The comma stays inside one column because GetLine quotes every
					// field.
					line[(int)Fields.Amount] = oper.Amount.Value.ToString("n2");
					line[(int)Fields.Memo] = "Withdraw from Casino Account";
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
				// The false argument overwrites an existing file instead of appending to it.
				var writer = new StreamWriter(saveFileDialog.FileName, false);
				writer.Write(fileData);
				writer.Flush();
				writer.Close();

				// Sends the GUIDs of all selected objects with the Processed status, so the
				// operations are marked only after the file has been written.
				new CasinoServiceMethodCall(methodName, new object[]
				{
					TLConverter.PrepareGuidArray(selectedObjects.Select(obj => obj.Guid).ToList()),
					SessionDataCache.Instance[controller.CurrentServer].Constants.PaymentProcessingStatus.Processed
				},
				controller.CurrentServer).Call();
			}
		}

		/// <summary>
		/// Wraps every value in double quotes and separates values with commas; null becomes "".
		/// For ["a", null] the result is "a","". After the first field the line is never empty, so
		/// each later field gets exactly one leading comma.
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
					returnLine += "\"" + s + "\"";
				}
				else
				{
					returnLine += "\"\"";
				}
			}
			return returnLine;
		}

		/// <summary>
		/// Ordinals are the column indexes used by the header and the data rows, so this enum must
		/// keep 20 members to fit the row array.
		/// </summary>
		private enum Fields
		{
			RecipientName,
			RecipientEmail,
			RecipientStreet,
			RecipientCity,
			RecipientState,
			RecipientZipCode,
			RecipientCountry,
			CheckDate,
			CheckNumber,
			Amount,
			Memo,
			Reference,
			BankAccountName,
			Category,
			SplitTransaction,
			SplitReference,
			SplitReferenceDate,
			SplitDescription,
			SplitAmount,
			SplitDiscount
		}
	}
}
