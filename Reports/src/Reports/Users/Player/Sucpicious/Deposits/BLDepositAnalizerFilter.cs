/*
 * Builds the transport filter for the deposit analysis report from the player id list alone.
 * GetTransport copies Ids into a new TDepositAnalizerFilter through TLConverter.PrepareGUIDArray,
 * then calls InitFilter so the base filter fields are filled on the same object before it is
 * returned.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Deposits
{
    [Serializable]
    [ClassVersion("1.2")]
    internal class BLDepositAnalizerFilter : BLGUIDListFilter
    {
        protected BLDepositAnalizerFilter(IServer server)
          : base(server)
        {
        }

        /// <summary>
        /// Serialization constructor; restoring state is left to the base class, as this class
        /// declares no fields of its own.
        /// </summary>
        protected BLDepositAnalizerFilter(
          SerializationInfo si,
          StreamingContext ctx)
          : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            TDepositAnalizerFilter depositAnalizerFilter = new TDepositAnalizerFilter();
            depositAnalizerFilter.players = TLConverter.PrepareGUIDArray(this.Ids);
            TransportLayer.TBaseFilter filter = depositAnalizerFilter;
            this.InitFilter(filter);
            return filter;
        }

        protected BLDepositAnalizerFilter()
        {
        }
    }
}
