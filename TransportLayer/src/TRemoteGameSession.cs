/*
 * One game session played on a remote system: the player, the game, start and finish dates,
 * status, and the money involved, such as bets, buy-ins, wins, payouts, balances, comp points and
 * house revenue. Every field is required. The bonus and game-bonus amounts sit in separate TMoney
 * fields beside the plain ones.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "RemoteGameSession")]
  public class TRemoteGameSession : TIdentifiableTransportObject
  {
    /// <summary>
    /// Money fields are TMoney references, so each may be null on a new instance. No field here
    /// computes one amount from another.
    /// </summary>
    [TField(name = "bet", type = FieldType.Xsi)]
    public TMoney bet;

    [TField(name = "bonusBet", type = FieldType.Xsi)]
    public TMoney bonusBet;

    [TField(name = "bonusBuyIn", type = FieldType.Xsi)]
    public TMoney bonusBuyIn;

    [TField(name = "buyIn", type = FieldType.Xsi)]
    public TMoney buyIn;

    [TField(name = "closingBalance", type = FieldType.Xsi)]
    public TMoney closingBalance;

    [TField(name = "comment", type = FieldType.Xsi)]
    public string comment;

    [TField(name = "compPoints", type = FieldType.Xsi)]
    public TMoney compPoints;

    [TField(name = "details", type = FieldType.Xsi)]
    public string details;

    /// <summary>
    /// Required by the attributes yet nullable, like startDate.
    /// </summary>
    [TField(name = "finishDate", type = FieldType.Xsi)]
    public DateTime? finishDate;

    [TField(name = "gameBonusBet", type = FieldType.Xsi)]
    public TMoney gameBonusBet;

    [TField(name = "gameBonusBuyIn", type = FieldType.Xsi)]
    public TMoney gameBonusBuyIn;

    [TField(name = "gameGuid", type = FieldType.Xsi)]
    public TGuid gameGuid;

    [TField(name = "gameName", type = FieldType.Xsi)]
    public string gameName;

    [TField(name = "historyUrl", type = FieldType.Xsi)]
    public string historyUrl;

    [TField(name = "houseRevenue", type = FieldType.Xsi)]
    public TMoney houseRevenue;

    [TField(name = "initialBalance", type = FieldType.Xsi)]
    public TMoney initialBalance;

    [TField(name = "payout", type = FieldType.Xsi)]
    public TMoney payout;

    [TField(name = "player", type = FieldType.Xsi)]
    public TPlayer player;

    /// <summary>
    /// The remote system is given both by guid and by name, as in TRemoteGamesListItem.
    /// </summary>
    [TField(name = "remoteSystemGuid", type = FieldType.Xsi)]
    public TGuid remoteSystemGuid;

    [TField(name = "remoteSystemName", type = FieldType.Xsi)]
    public string remoteSystemName;

    [TField(name = "startDate", type = FieldType.Xsi)]
    public DateTime? startDate;

    [TField(name = "status", type = FieldType.Xsi)]
    public TGuid status;

    [TField(name = "win", type = FieldType.Xsi)]
    public TMoney win;
  }
}
