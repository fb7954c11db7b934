/*
 * A transport row for one tournament run, with public fields only: the settings id, names, game,
 * dates, the four buy-in fee parts, totals, the prize pool and entry counts. The dates are
 * nullable and may be absent, while the counts are plain ints.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// One tournament run: its setting, name, game, dates, buy-in parts, entries and status.
  /// </summary>
  public class TAbstractTournamentHistory : TIdentifiableTransportObject
  {
    public TMoney buyInBountyJpFee;
    public TMoney buyInFee;
    public TMoney buyInJackpotFee;
    public TMoney buyInPrizeFee;
    public DateTime? creationDate;
    public DateTime? finishDate;
    public string gameName;
    public string jackpotNameForTournament;
    public string name;
    public TMoney prizePool;
    public int registered;
    public DateTime? registrationStartDate;
    public TGuid settingsId;
    public DateTime? startDate;
    public TGuid status;
    public TMoney totalBuyIn;
    public int totalEntries;
    public TMoney totalFee;
    public TGuid tourneyType;
  }
}
