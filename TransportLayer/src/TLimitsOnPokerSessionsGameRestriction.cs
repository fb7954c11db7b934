using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The loss and cooldown part of a limits-on-poker-sessions restriction.
  /// </summary>
  public class TLimitsOnPokerSessionsGameRestriction : TBaseTransportObject
  {
    public bool cooldown;
    public DateTime cooldownFinishDate;
    public long? cooldownPeriod;
    public long? cooldownPeriodLeft;
    public bool deleting;
    public TMoney lossAmount;
    public TMoney lossAmountLeft;
    public DateTime lossFinishDate;
    public long? lossPeriod;
    public long? lossPeriodLeft;
  }
}
