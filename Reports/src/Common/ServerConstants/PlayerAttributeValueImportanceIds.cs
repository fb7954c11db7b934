/*
 * Turns the four values of a TPlayerAttributeValueImportance transport (alert, major, minor,
 * normal) into get-only BLBaseGUID ids, built once in the constructor with 0L as the first
 * argument.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class PlayerAttributeValueImportanceIds
    {
        public PlayerAttributeValueImportanceIds(TPlayerAttributeValueImportance transport)
        {
            Alert = new BLBaseGUID(0L, transport.ALERT);
            Major = new BLBaseGUID(0L, transport.MAJOR);
            Minor = new BLBaseGUID(0L, transport.MINOR);
            Normal = new BLBaseGUID(0L, transport.NORMAL);
        }

        public BLBaseGUID Alert { get; }

        public BLBaseGUID Major { get; }

        public BLBaseGUID Minor { get; }

        public BLBaseGUID Normal { get; }
    }
}
