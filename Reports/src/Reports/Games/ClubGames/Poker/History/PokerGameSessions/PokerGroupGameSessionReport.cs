/*
 * Holds one poker session row for the session reports, filled once from the server's TPokerSession
 * and read-only afterwards. The constructor resolves the user, the game config by game name, the
 * wallet settings and the server dictionaries. It also converts every money, date and id field.
 * The properties carry display attributes: category, caption, format, feature flags, link buttons
 * and sums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
  /// <summary>
  /// One player's session at a poker table, built from a TPokerSession; the session reports list
  /// these columns in their own order.
  /// </summary>
  internal abstract class PokerGroupGameSessionReport : BLReportBase
  {
    /// <summary>
    /// Parameterless, and sets no value, so every property keeps its default.
    /// </summary>
    protected PokerGroupGameSessionReport()
    {
    }

    protected PokerGroupGameSessionReport(TPokerSession transport, IServer server) : base(transport, server)
    {
      // Guid is inherited from BLReportBase, and its short form is the shown session ID.
      SessionIdString = Guid.ToShortString();
      // The user may be null. Face, short ID and the login link then stay null, and the nickname
      // is built from a null user.
      BLUser user = TLConverter.GetUser(transport.user, server);
      Face = user?.Face;
      ShortId = user?.ShortId;
      UserLoginLink = user != null ? new UserExplorerLink(user) : null;
      BLBanInfo banInfo = transport.banInfo != null ? new BLBanInfo(transport.banInfo) : null;
      // Combines the nickname, the session's ban if there is one, a null third argument and the
      // third-party soft ids.
      PlayerNickname = new NicknamePlayerAttributesValue(UserHelper.GetNickName(user), banInfo, null,
        TLConverterBase.GetGUIDsList(transport.thirdPartySoft));

      // FinishDate is converted even when finishDate is empty for an open session, so read
      // IsSessionClosed before relying on it.
      StartDate = TLConverterBase.GetDateTime(transport.startDate);
      FinishDate = TLConverterBase.GetDateTime(transport.finishDate);
      ElapsedTime = TLConverter.GetTimeSpan(transport.elapsedTimeMillis);
      IsSessionClosed = transport.finishDate.HasValue;

      // The game name must be a key in the games dictionary. The entry supplies caption, wallet
      // and meta type for the lines below.
      BLBaseGame game = SessionData.GamesConfig.GamesDictionary[transport.gameName];
      GameType = game.Caption;
      MoneyType = SessionData.GetWalletCurrencyCode(game.Wallet);
      // Chinese poker tables show a point score. Other games build their stakes from low and high
      // stake, ante and boot amount, together with the game and server.
      StakesAnte = game.GameMetaType == GameMetaType.ChinesePoker
        ? new PokerStakesAnte(transport.pointScore)
        : new PokerStakesAnte(transport.lowStake, transport.highStake, transport.ante, game, server, transport.bootAmount);
      TableName = transport.tableName;
      TableId = TLConverterBase.GetBaseGUID(transport.tableId);
      // Raw attribute values are mapped to enum values with the server's poker-table attribute
      // constants, then paired with the game's meta type.
      Attributes = new PokerTableAttributes(
        new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes).CreateEnumList(transport.attributes), game.GameMetaType);
      // With no tag list, tags?.ToArray() passes null to BLStrings.
      Tags = new BLStrings(transport.tags?.ToArray());

      // Hands open the hand history only in an accountable wallet and when the session has any.
      bool isAccountable = (SessionData.GetWalletType(game.Wallet).WalletAttribute & WalletAttribute.Accountable) != 0;
      // The wallet-type check is a bit-flag test. Example: 25 hands in an accountable wallet give
      // a linked 25, while 25 hands elsewhere, or 0 hands anywhere, give a plain number.
      Hands = new NumericLinkValue(transport.hands, transport.hands != 0 && isAccountable);

      // Each amount is converted on its own and none is derived from another here. Win/Loss, for
      // example, is the server's figure, not Win minus Bets.
      Rake = TLConverter.GetMoney(transport.rake);
      JackpotName = transport.jackpotName;
      JackpotFee = TLConverter.GetMoney(transport.jackpotFee);
      Comppoints = TLConverter.GetMoney(transport.compPoints);
      InitialBalance = TLConverter.GetMoney(transport.initialBalance);
      BuyIn = TLConverter.GetMoney(transport.buyIn);
      Bets = TLConverter.GetMoney(transport.bets);
      Win = TLConverter.GetMoney(transport.win);
      AllInCashout = TLConverter.GetMoney(transport.allInCashout);
      WinLoss = TLConverter.GetMoney(transport.winLoss);
      PayOff = TLConverter.GetMoney(transport.payOff);
      ClosingBalance = TLConverter.GetMoney(transport.closingBalance);

      // Null lists become empty before being made into the multi-line memo text.
      IpAddresses = StringUtils.GetMultiLineString(transport.ipAddresses ?? new string[0]);
      LoginDeviceIds = StringUtils.GetMultiLineString(transport.loginDeviceIds ?? new string[0]);
      // Client and OS ids are turned into names from their server dictionaries, one name per id.
      Clients = GetDictionaryNames("DYID_SESSION_CLIENT", transport.clients, server);
      OperatingSystems = GetDictionaryNames("DYID_OPERATING_SYSTEM_TYPE", transport.operatingSystems, server);
      UserAgents = transport.userAgents;
      UiReferrer = transport.uiReferrer;
    }

    /// <summary>
    /// Loads the dictionary once per call, maps each id to its name in the order received, and
    /// builds the same multi-line text as the other memo columns.
    /// </summary>
    private static string GetDictionaryNames(string dictionaryId, TGuid[] ids, IServer server)
    {
      GUIDDictionary dictionary = AllDictionaries.Instance.GetDictionary(dictionaryId, server);
      return StringUtils.GetMultiLineString(TLConverterBase.GetGUIDsList(ids).Select(id => dictionary[id]));
    }

    /// <summary>
    /// Shown only where the FACES_ADMINS feature applies, and null when the user was not found.
    /// </summary>
    [CommonCategory, DisplayText("Face"), Feature(FeatureKeys.FACES_ADMINS)]
    public string Face { get; }

    [CommonCategory, DisplayText("Session ID")]
    public string SessionIdString { get; }

    [CommonCategory, DisplayText("Short ID")]
    public int? ShortId { get; }

    [CommonCategory, DisplayText("Player"), ShowLinkButton]
    public UserExplorerLink UserLoginLink { get; }

    [CommonCategory, DisplayText("Nickname")]
    public NicknamePlayerAttributesValue PlayerNickname { get; }

    [CommonCategory, DisplayText("Start date"), DisplayFormatString("G")]
    public DateTime StartDate { get; }

    [CommonCategory, DisplayText("Finish date"), DisplayFormatString("G")]
    public DateTime FinishDate { get; }

    [CommonCategory, DisplayText("Elapsed time")]
    public TimeSpan ElapsedTime { get; }

    [CommonCategory, DisplayText("Currency")]
    public string MoneyType { get; }

    [CommonCategory, DisplayText("Game")]
    public string GameType { get; }

    [CommonCategory, DisplayText("Stakes")]
    public PokerStakesAnte StakesAnte { get; }

    [CommonCategory, DisplayText("Table")]
    public string TableName { get; }

    [CommonCategory, DisplayText("Attributes")]
    public PokerTableAttributes Attributes { get; }

    [CommonCategory, DisplayText("Tags"), Feature(FeatureKeys.TAGS)]
    public BLStrings Tags { get; }

    /// <summary>
    /// Summed along with Rake and Win/Loss. The link opens the hand history only when the
    /// constructor enabled it.
    /// </summary>
    [CommonCategory, DisplayText("Hands"), ShowLinkButton("Hands"), Summary(SummaryType.Sum)]
    public NumericLinkValue Hands { get; }

    [CommonCategory, DisplayText("Rake"), Summary(SummaryType.Sum)]
    public Money Rake { get; }

    [CommonCategory, DisplayText("BBJ"), Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
    public string JackpotName { get; }

    [CommonCategory, DisplayText("BBJ fee"), Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
    public Money JackpotFee { get; }

    [CommonCategory, DisplayText("Comp points"), Feature(FeatureKeys.COMP_POINTS)]
    public Money Comppoints { get; }

    [CommonCategory, DisplayText("Initial balance")]
    public Money InitialBalance { get; }

    [CommonCategory, DisplayText("Buy-in")]
    public Money BuyIn { get; }

    [CommonCategory, DisplayText("Bets")]
    public Money Bets { get; }

    [CommonCategory, DisplayText("Win")]
    public Money Win { get; }

    [CommonCategory, DisplayText("All-in cashout")]
    public Money AllInCashout { get; }

    [CommonCategory, DisplayText("Win/Loss"), Summary(SummaryType.Sum)]
    public Money WinLoss { get; }

    [CommonCategory, DisplayText("Pay-off")]
    public Money PayOff { get; }

    [CommonCategory, DisplayText("Closing balance")]
    public Money ClosingBalance { get; }

    [CommonCategory, DisplayText("Closed")]
    public bool IsSessionClosed { get; }

    [CommonCategory, DisplayText("IP addresses"), MemoString]
    public string IpAddresses { get; }

    [CommonCategory, DisplayText("Device ID"), MemoString]
    public string LoginDeviceIds { get; }

    [CommonCategory, DisplayText("Clients"), MemoString]
    public string Clients { get; }

    [CommonCategory, DisplayText("OS"), MemoString]
    public string OperatingSystems { get; }

    [CommonCategory, DisplayText("User agent"), MemoString]
    public string UserAgents { get; }

    [CommonCategory, DisplayText("Referrer")]
    public string UiReferrer { get; }

    /// <summary>
    /// Carries no display attributes, unlike the properties above, and keeps the raw table id.
    /// </summary>
    public BLBaseGUID TableId { get; }

    /// <summary>
    /// The default explorer is the player login link, named with nameof so that a rename keeps the
    /// two in step.
    /// </summary>
    public override string DefaultExplorer => nameof(UserLoginLink);
  }
}
