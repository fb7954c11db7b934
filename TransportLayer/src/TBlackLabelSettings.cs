/*
 * Identifiable settings object with a single checkBlackLabel flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBlackLabelSettings: TIdentifiableTransportObject {

  public bool checkBlackLabel;

}
}
