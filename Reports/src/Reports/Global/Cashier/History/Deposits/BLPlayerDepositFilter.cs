using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits
{
    /// <summary>
    /// Filter for the deposits of one player (the explorer's, sent as idList): the period and
    /// wallets, as a TPlayerDepositFilter.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    class BLPlayerDepositFilter : BLCashOperationListFilter
    {
        protected BLPlayerDepositFilter()
        { }

        protected BLPlayerDepositFilter(IServer server)
            : base(server)
        { }

        protected BLPlayerDepositFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        public override object GetTransport()
        {
            TPlayerDepositFilter tObject = new TPlayerDepositFilter();
            InitFilter(tObject);
            return tObject;
        }
    }
}
