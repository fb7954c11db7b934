/*
 * Adds game and table attribute criteria to the shared poker session filter, and builds the
 * TPokerGameSessionsFilter that GetTransport returns. GetTransport creates the transport, fills in
 * the game names and attribute states itself, and then calls the inherited InitFilter for every
 * other criterion.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
  #region Filters
  [Serializable]
  [Paging]
  [ClassVersion("1.16")]
  class PokerGameSessionsReportFilter : GameSessionsReportFilter
  {
    protected PokerGameSessionsReportFilter()
    {
    }

    protected PokerGameSessionsReportFilter(IServer server) : base(server)
    {
    }

    protected PokerGameSessionsReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
    {
    }

    /// <summary>
    /// GetTransport asks this selector for game names using the selected wallet ids, so which games
    /// are sent depends on the chosen currencies.
    /// </summary>
    [FilterCategory]
    [DisplayText("Game")]
    public PokerChineseGamesMultiSelector Games
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Attributes")]
    public AttributeThreeStateGroupedFilter.PokerTableGroupAttributesMultiSelector Attributes
    {
      get { return attributes; }
      set { attributes = value; }
    }
    /// <summary>
    /// Limits the attribute selector to the Gameplay, Seats, OfcFantasy and Other groups.
    /// </summary>
    [PokerTableGroupSelector(
    PokerTableAttributeGroup.Gameplay,
    PokerTableAttributeGroup.Seats,
    PokerTableAttributeGroup.OfcFantasy,
    PokerTableAttributeGroup.Other)]
    private AttributeThreeStateGroupedFilter.PokerTableGroupAttributesMultiSelector attributes;

    /// <summary>
    /// Games, Wallets and attributes must be set, because each is dereferenced here. InitFilter
    /// runs after the object initializer and GameSessionsReportFilter.InitFilter does not write
    /// gameNames or attributes, so both values remain. Its return value is ignored, and the
    /// transport it filled in place is returned.
    /// </summary>
    public override object GetTransport()
    {
      TPokerGameSessionsFilter transport = new TPokerGameSessionsFilter
      {
        gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray(),
        attributes = TLConverter.PrepareAttributeStates(attributes.States)
      };
      InitFilter(transport);
      return transport;
    }

    /// <summary>
    /// Unlike the player variant, this list includes Face and uses the player login and nickname;
    /// OpponentLogin, OpponentNickname and LoginDeviceIds are not listed.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new string[]
      {
        "StartDate",
        "FinishDate",
        "Face",
        "Wallets",
        "Games",
        "HighStakes",
        "TableNameMask",
        "Attributes",
        "Tags",
        "JackpotName",
        "Hand",
        "PlayerNickname",
        "PlayerLogin",
        "WinLoss",
        "Rake",
        "CaptchaResult",
        "ThirdPartySoft",
        "WasBanned",
        "GameSessionId",
        "IpAddress",
        "Clients",
        "OperatingSystems",
        "Status"
      };
    }
  }
  #endregion

}
