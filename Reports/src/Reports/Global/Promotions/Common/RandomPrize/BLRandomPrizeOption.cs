using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize
{
    /// <summary>
    /// One bonus that a random prize may pay, with its chance in percent.
    /// </summary>
    internal class BLRandomPrizeOption
    {
        public BLRandomPrizeOption(TRandomPrizeOption transport, IServer server)
        {
            Id = transport.guid.GetBaseGUID();
            Bonus = BonusSettingsTransportConverter.GetSetting(transport.bonus, server);
            ProbabilityPercent = transport.probabilityPercent.GetDecimal();
        }

        public BLBaseGUID Id { get; }

        public BLBaseBonusSetting Bonus { get; set; }

        public decimal ProbabilityPercent { get; set; }

        /// <summary>
        /// True when the option was the one drawn for a granted bonus.
        /// </summary>
        public bool IsChosen { get; set; }

        public TRandomPrizeOption CreateTransport()
        {
            return new TRandomPrizeOption
            {
                guid = Id.PrepareGuid(),
                bonus = Bonus?.CreateTransport(),
                probabilityPercent = ProbabilityPercent.PrepareDecimal()
            };
        }
    }
}
