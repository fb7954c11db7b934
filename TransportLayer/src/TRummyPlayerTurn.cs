/*
 * One rummy turn, holding its actions and the remaining cards as a string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyPlayerTurn : TIdentifiableTransportObject
  {
    public TRummyAction[] actions;
    public string remainingCards;
  }
}
