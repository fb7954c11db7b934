using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    /// <summary>
    /// Maps the pocket kinds to the ids of the server's wallet pocket constants, both ways.
    /// </summary>
    internal class PocketTypesEnumConverter : GuidEnumConverter<PocketType>
    {
        public PocketTypesEnumConverter(BLWalletPocket pockets)
            : base(new Dictionary<PocketType, BLBaseGUID>
            {
                [PocketType.Cash] = pockets.Cash,
                [PocketType.Bonus] = pockets.Bonus,
                [PocketType.Tm] = pockets.Tm,
            })
        {
        }
    }
}
