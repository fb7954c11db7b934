/*
 * Opens a prepaid card import window from the server tree and sends the CSV text it gathers to the
 * server. Each execution creates a new logic object, and Call creates a bean shared by the form
 * and the logic. The bean carries the CSV content, the separator, the Import callback and the two
 * GUI update delegates. Import starts an asynchronous server call, and on completion it reports
 * back through the bean either the imported count or validation comments for each line.
 */
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import
{
	class ImportPrepaidCardsAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return "Import prepaid cards";
		}

		protected override string Permission => "Import prepaid cards";
		protected override void Execute(IServer server)
		{
			new ImportPrepaidCardsActionLogic(GetCaption(), server).Call();
		}
	}

	internal class ImportPrepaidCardsActionLogic
	{
		private readonly IServer server;
		private readonly string caption;

		private ImportPrepaidCardsBean bean;

		public ImportPrepaidCardsActionLogic(string caption, IServer server)
		{
			this.caption = caption;
			this.server = server;
		}

		public void Call()
		{
			bean = new ImportPrepaidCardsBean();
			// The handler is attached before the form receives the bean, so the form can trigger
			// Import as soon as it is shown.
			bean.Import += Import;

			Control window = new ImportPrepaidCardsForm(bean);
			window.Text = caption; 
			window.Show();
		}

		/// <summary>
		/// Returns false as soon as the asynchronous call starts, so the return value never carries
		/// the outcome; results arrive only through the bean's update delegates.
		/// </summary>
		private bool Import()
		{
			BLCsvImportData data = new BLCsvImportData(bean.Content, bean.Separator);
			BaseMethodCall setupMethodCall = new CasinoServiceMethodCall(MethodIdCM.IMPORT_PREPAID_CARDS_FROM_CSV, new object[] { data.CreateTransport() }, server);
			setupMethodCall.CallCompleted += (sender) =>
			{
				// The first returned object is cast directly to the result type; any other type
				// throws InvalidCastException inside the completion handler.
				var result = (BLCsvImportPrepaidCardsResult)sender.ReturnedObjects[0];
				if(result.ValidationResult.Success)
				{
					bean.UpdateGUIAfterSuccefulImport(result.Count);
				}
				else
				{
					// Turns each validation comment into a (line, text) tuple. The list is sized
					// to the comment count, so two failing rows give two tuples.
					var lineComment = new System.Collections.Generic.List<System.Tuple<int, string>>(result.ValidationResult.Comments.Count);
					foreach (var entry in result.ValidationResult.Comments)
					{
						lineComment.Add(new System.Tuple<int, string>(entry.Line, entry.Comment));
					}
					bean.UpdateGUIAfterFailedImport(lineComment);
				}
			};
			setupMethodCall.StartAsync();
			return false;
		}
	}

	internal class ImportPrepaidCardsBean
	{
		public System.Func<bool> Import;
		public System.Action<int> UpdateGUIAfterSuccefulImport;
		public System.Action<System.Collections.Generic.ICollection<System.Tuple<int, string>>> UpdateGUIAfterFailedImport;

		public string Content { get; set; }
		public string Separator { get; set; }
	}
}
