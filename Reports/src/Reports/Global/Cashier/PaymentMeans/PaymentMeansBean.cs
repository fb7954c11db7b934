using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// What the payment means form shows and edits, and the calls it makes: loading the
    /// properties of the type, saving them, and closing once saved.
    /// </summary>
    internal class PaymentMeansBean
    {
        public IServer Server { get; set; }

        public bool IsCreate { get; set; }

        public bool IsReadOnly { get; set; }

        public BLBaseGUID SelectedType { get; set; }

        public string TypeName { get; set; }

        public string Number { get; set; }

        public string UserName { get; set; }

        public string Status { get; set; }

        public string Deposits { get; set; }

        public string Withdrawals { get; set; }

        public List<ListItemProperty> Properties { get; set; } = new List<ListItemProperty>();

        public Action OnPaymentMeanPropertiesLoading { get; set; }

        public Action OnSave { get; set; }

        public Action OnSaveComplete { get; set; }
    }
}
