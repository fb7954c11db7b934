/*
 * Sets a jackpot, together with a comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetJackpotArgs : TBaseTransportObject
  {
    public TJackpot jackpot;
    public string comment;
  }
}
