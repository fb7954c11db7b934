/*
 * Copies the three downgrade-level rule values of a TDowngradeLevelRule transport into BLBaseGUID
 * ids, each built once in the constructor with 0L as its first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class DowngradeLevelRuleId
    {
        public DowngradeLevelRuleId(TDowngradeLevelRule transport)
        {
            ToDefaultLevel = new BLBaseGUID(0L, transport.TO_DEFAULT_LEVEL);
            ToObtainedLevel = new BLBaseGUID(0L, transport.TO_OBTAINED_LEVEL);
            ToPreviousLevel = new BLBaseGUID(0L, transport.TO_PREVIOUS_LEVEL);
        }

        /// <summary>
        /// Get-only, so each id stays as the constructor set it.
        /// </summary>
        public BLBaseGUID ToDefaultLevel{ get; }

        public BLBaseGUID ToObtainedLevel{ get; }
        
        public BLBaseGUID ToPreviousLevel{ get; }
    }
}
