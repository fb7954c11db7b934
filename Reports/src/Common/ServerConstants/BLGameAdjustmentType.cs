using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the kinds of game pot adjustments that the client tells apart.
    /// </summary>
    public class BLGameAdjustmentType
    {
        public BLGameAdjustmentType(TGameAdjustmentTypes types)
        {
            DeviationOdds = new BLBaseGUID(0, types.deviationOdds);
            SettingChange = new BLBaseGUID(0, types.settingChange);
            Winning = new BLBaseGUID(0, types.winning);
        }

        public BLBaseGUID DeviationOdds { get; }
        public BLBaseGUID SettingChange { get; }
        public BLBaseGUID Winning { get; }
    }
}
