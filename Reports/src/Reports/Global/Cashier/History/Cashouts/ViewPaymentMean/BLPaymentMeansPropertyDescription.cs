/*
 * Copies one payment-means property description from its transport form into an immutable object.
 * Label, category and value type come first, as text and GUIDs. The validation constraints are
 * then flattened into plain properties, so callers need not reach into a nested object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    /// <summary>
    /// One property that payment means of a type carry: its label, category, value type and the
    /// rules its value must follow.
    /// </summary>
    internal class BLPaymentMeansPropertyDescription : BLBase
    {
        public BLPaymentMeansPropertyDescription(TPaymentMeansPropertyDescription transport, IServer server)
            : base(transport, server)
        {
            Label = transport.label;
            Category = TLConverterBase.GetBaseGUID(transport.propertyCategory);
            PropertyType = TLConverterBase.GetBaseGUID(transport.propertyType);
            // When the transport has no constraints, a newly created constraints object is read
            // instead. This keeps the five reads below from dereferencing null, and their values
            // then come from that object's defaults.
            TPaymentMeansPropertyConstraints constraints = transport.constraints ?? new TPaymentMeansPropertyConstraints();
            Mandatory = constraints.mandatory;
            MinLength = constraints.minLength;
            MaxLength = constraints.maxLength;
            Regexp = constraints.regexp;
            ErrorText = constraints.errorText;
        }

        public string Label { get; }

        public BLBaseGUID Category { get; }

        public BLBaseGUID PropertyType { get; }

        public bool Mandatory { get; }

        /// <summary>
        /// Nullable, so either length limit may be absent.
        /// </summary>
        public int? MinLength { get; }

        public int? MaxLength { get; }

        public string Regexp { get; }

        public string ErrorText { get; }
    }
}
