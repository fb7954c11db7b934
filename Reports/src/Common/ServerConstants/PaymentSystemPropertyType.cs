namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// How a payment system property is edited; a choice is picked from a combo box.
    /// </summary>
    public enum PaymentSystemPropertyType
    {
        String,
        MultilineString,
        Order,
        ComboBox,
        Choice = ComboBox
    }
}
