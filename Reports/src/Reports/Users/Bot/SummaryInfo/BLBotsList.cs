/*
 * One row of the bot summary report, built from a TBotSummaryInfo transport. It wraps the bot's
 * personal data in a BLBotPerson, copies the open session count and resolves the status id into a
 * selector. The columns come from the attributed properties, in the order GetOrderProperties
 * gives. The lock and unlock actions read Status, Server and Guid from this row.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	[Serializable]
	[ClassVersion("1.1")]
	internal class BLBotsList: BLReportBase
	{
		protected BLBotsList(TBotSummaryInfo transport, IServer server):
			base(transport, server)
		{
			botPerson = new BLBotPerson(transport.botPerson, server);
			// The row is the bot: the actions send its id.
			Guid = botPerson.Guid;
			openedSessions = transport.openedGameSessions;
			// Status uses the DYID_BOT_SETTINGS_STATUS dictionary, the same one the filter's
			// status list uses, so LockUnlockBotActionLogic.CheckState can compare it with the
			// server's Online and Locked constants.
			status = TLConverter.GetTypesSelector("DYID_BOT_SETTINGS_STATUS", server, transport.botStatus);
		}

		protected BLBotsList()
		{
		}

		[DisplayText("Nickname")]
		[ShowLinkButton]
		[CommonCategory]
		public BotExplorerLink Nickname
		{
			get { return new BotExplorerLink(botPerson); }
		}

		[DisplayText("Personal data")]
		[MemoString]
		[EditMaskString(EditMaskKeys.Any, false)]
		[CommonCategory]
		public string PersonalData
		{
			get { return string.Format("{0}, {1}", botPerson.Country, botPerson.City); }
		}

		[DisplayText("Opened sessions")]
		[CommonCategory]
		public int OpenedSessions
		{
			get { return openedSessions; }
		}

		[DisplayText("Status")]
		[CommonCategory]
		public TypesSelector Status
		{
			get { return status; }
		}

		public override string GetCaption()
		{
			return "Bot";
		}

		public override string[] GetOrderProperties()
		{
			return new[] { "Nickname", "PersonalData", "OpenedSessions", "Status" };
		}

		private readonly BLBotPerson botPerson;
		private readonly int openedSessions;
		private readonly TypesSelector status;
	}
}
