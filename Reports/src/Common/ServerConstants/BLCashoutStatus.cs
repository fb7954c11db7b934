/*
 * Holds opened and closed cashout status codes as BLBaseGUID values. They are set through Init
 * rather than a constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLCashoutStatus {
    private BLBaseGUID _opened;
    private BLBaseGUID _closed;

    /// <summary>
    /// Until this runs, both properties return the field default. Calling it again replaces both
    /// values.
    /// </summary>
    public void Init(int opened, int closed) {
      _opened = new BLBaseGUID(0, opened);
      _closed = new BLBaseGUID(0, closed);
    }
    public BLBaseGUID Opened { get { return _opened; } }
    public BLBaseGUID Closed { get { return _closed; } }
  }
}
