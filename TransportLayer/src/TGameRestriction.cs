using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A player's limit as getGameRestrictions reads it; a limits-on-poker-sessions restriction
  /// carries its loss and cooldown part.
  /// </summary>
  public class TGameRestriction : TIdentifiableTransportObject
  {
    public TMoney chipsLimit;
    public TLimitsOnPokerSessionsGameRestriction limitsOnPokerSessions;
    public string name;
    public TGuid period;
    public TGuid player;
    public DateTime setOnDate;
    public long? timeLimit;
    public TGuid type;
  }
}
