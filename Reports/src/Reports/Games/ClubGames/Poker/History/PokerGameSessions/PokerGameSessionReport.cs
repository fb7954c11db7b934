/*
 * Defines the poker game sessions report type. It is built from a TPokerSession transport and the
 * server, and supplies its caption and an ordered list of its property names; all other behaviour
 * comes from PokerGroupGameSessionReport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
  #region Reports

  #region PokerGameSessionReport
  [ClassVersion("1.35")]
  class PokerGameSessionReport : PokerGroupGameSessionReport
  {
    protected PokerGameSessionReport(TPokerSession transport, IServer server) : base(transport, server)
    { }

    public override string GetCaption()
    {
      return "Poker Game Sessions";
    }

    /// <summary>
    /// Returns 34 names, running from identity and timing through money figures to client details.
    /// The entries are strings rather than member references, so the compiler will not catch a
    /// property rename.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new string[] {
             "Face",
             "SessionIdString",
             "ShortId",
             "UserLoginLink",
             "PlayerNickname",
             "StartDate",
             "FinishDate",
             "ElapsedTime",
             "MoneyType",
             "GameType",
             "StakesAnte",
             "TableName",
             "Attributes",
             "Tags",
             "Hands",
             "Rake",
             "JackpotName",
             "JackpotFee",
             "Comppoints",
             "InitialBalance",
             "BuyIn",
             "Bets",
             "Win",
             "AllInCashout",
             "WinLoss",
             "PayOff",
             "ClosingBalance",
             "IsSessionClosed",
             "IpAddresses",
             "LoginDeviceIds",
             "Clients",
             "OperatingSystems",
             "UserAgents",
             "UiReferrer"
      };
    }

    /// <summary>
    /// Takes no transport or server, unlike the other constructor.
    /// </summary>
    protected PokerGameSessionReport()
    {
    }
  }
  #endregion

  #endregion
}
