/*
 * Wraps the transport's five chat accessibility codes as BLBaseGUID values, each built with 0 as
 * its first argument. The five are all, forbidden, in play, registered and seating.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLChatAccessibilities {
    public BLChatAccessibilities( TChatAccessibilities chatAccessibilities ) {
      All = new BLBaseGUID( 0, chatAccessibilities.ALL );
      Forbidden = new BLBaseGUID( 0, chatAccessibilities.FORBIDDEN );
      InPlay = new BLBaseGUID( 0, chatAccessibilities.IN_PLAY );
      Registered = new BLBaseGUID( 0, chatAccessibilities.REGISTERED );
      Seating = new BLBaseGUID( 0, chatAccessibilities.SEATING );
    }

    /// <summary>
    /// Each of these is set once in the constructor from the matching transport field and has no
    /// setter afterwards.
    /// </summary>
    public BLBaseGUID All { get; }
    public BLBaseGUID Forbidden { get; }
    public BLBaseGUID InPlay { get; }
    public BLBaseGUID Registered { get; }
    public BLBaseGUID Seating { get; }
  }
}
