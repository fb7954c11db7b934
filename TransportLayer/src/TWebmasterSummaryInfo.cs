/*
 * Summary of one webmaster as public fields: TMoney amounts, long counts, the webmaster and its
 * referrer, a status identifier, and a registration date that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWebmasterSummaryInfo : TBaseTransportObject
  {
    public TMoney adjustments;
    public TMoney cancels;
    public TMoney chargebacks;
    public long depositors;
    public long hits;
    public TMoney incomeFromPlayers;
    public TMoney incomeFromWebmasters;
    public long referredPlayers;
    public long referredWebmasters;
    public TWebmaster referrer;
    public System.DateTime? regDate;
    public TGuid status;
    public TMoney total;
    public TWebmaster webmaster;
  }
}
