/*
 * Filter panel for the bot summary report. The user edits a nickname, a range of open sessions and
 * a set of statuses, and GetTransport packs them into a TBotsFilter for the server. The status
 * list draws its choices from the same dictionary as the rows' Status column.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	[Serializable]
	[ClassVersion("1.3")]
	[Paging]
	internal class BLBotsListFilter: BLReportBaseFilter
	{
		protected BLBotsListFilter(IServer server):
			base(server)
		{
		}

		protected BLBotsListFilter(SerializationInfo si, StreamingContext ctx): base(si, ctx)
		{
		}

		protected BLBotsListFilter()
		{
		}

		public override object GetTransport()
		{
			TBotsFilter transport = new TBotsFilter();
			transport.nickname = TLConverter.PrepareString(nickname);
			transport.openedGameSessions = TLConverter.PrepareInRangeFilter(openedSessions);
			transport.botStatuses = TLConverter.PrepareGUIDArray(status, false);
			// InitFilter runs after the report-specific fields are set and fills in whatever the
			// base filter class adds to the same transport object.
			InitFilter(transport);
			return transport;
		}

		[DisplayText("Nickname")]
		[EditMaskString(EditMaskKeys.Nickname, advanced: false)]
		[FilterCategory]
		public string Nickname
		{
			get { return nickname; }
			set { nickname = value; }
		}

		[DisplayText("Opened sessions")]
		[EditMaskString(EditMaskKeys.Integer, advanced: false)]
		[FilterCategory]
		public BLIntRangeFilter OpenedSessions
		{
			get { return openedSessions; }
			set { openedSessions = value; }
		}

		[DisplayText("Status")]
		[FilterCategory]
		public ListSelector Status
		{
			get { return status; }
			set { status = value; }
		}



		public override string[] GetOrderProperties()
		{
			return new[] { "Nickname", "OpenedSessions", "Status" };
		}

		private string nickname;
		private BLIntRangeFilter openedSessions;
		/// <summary>
		/// The attribute binds this selector to the DYID_BOT_SETTINGS_STATUS dictionary;
		/// GetTransport sends its chosen entries as a GUID array.
		/// </summary>
		[DictionarySelector("DYID_BOT_SETTINGS_STATUS", true)]
		private ListSelector status;

	}
}
