/*
 * Player-level variant of the exchange row. All data comes from the base constructor; only the
 * caption and the column order change, and Face and ShortId are left out of the order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using TLogicLayer = Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange
{
    [ClassVersion("1.3")]
    internal class BLPlayerCompPointsExchange : BLCompPointsExchange
    {
        protected BLPlayerCompPointsExchange(TLogicLayer.TCompPointsExchange transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLPlayerCompPointsExchange()
        {
        }

        override public string GetCaption()
        {
            return "Comp Points Exchange";
        }

        /// <summary>
        /// Same names as the base list minus Face and ShortId, with ExchangeID first.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
                "ExchangeID", 
                "PlayerNickName",
                "ExchangeType",
                "Date",
                "Comppoints",
                "Cash"
			};
        }
    }
}
