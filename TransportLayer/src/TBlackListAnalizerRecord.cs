/*
 * Identifiable record pairing a player with a black list record.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBlackListAnalizerRecord: TIdentifiableTransportObject {

  public TBlackListRecord blackList;
  public TPlayer player;

}
}
