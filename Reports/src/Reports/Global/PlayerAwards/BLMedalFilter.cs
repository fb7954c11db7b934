/*
 * Builds the criteria for a paged list of medals: name, medal types, a weight range and an
 * active/inactive status. The attributes on the fields and properties choose the editor shown for
 * each criterion. When a request is made, GetTransport creates a TMedalsListFilter, and InitFilter
 * copies each criterion into it through TLConverter before passing the object on to the base
 * class. GetOrderProperties gives the order in which the four criteria are laid out.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    class BLMedalFilter : BLReportBaseFilter
    {
        string medalName;
        [DictionarySelector("SYNTH_MEDAL_TYPES", false)]
        ListSelector types;
        /// <summary>
        /// Starts as an empty range object rather than null, unlike the two selectors, so the
        /// weight criterion exists even if nothing ever sets it.
        /// </summary>
        BLIntRangeFilter weightRange = new BLIntRangeFilter();
        [BooleanSelector("Active", "Inactive")]
        BooleanSelector status;

        public BLMedalFilter( IServer server )
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor for this [Serializable] filter; it only forwards the
        /// serialized data to the base class.
        /// </summary>
        protected BLMedalFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLMedalFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Name")]
        [EditMaskString(EditMaskKeys.NoControl)]
        public string MedalName
        {
            get { return medalName; }
            set { medalName = value; }
        }

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector Types
        {
            get { return types; }
            set { types = value; }
        }

        [FilterCategory]
        [DisplayText("Weight")]
        [MinMax(-100000000, 100000000)]
        [EditMaskString(EditMaskKeys.Number)]
        public BLIntRangeFilter WeightRange {
            get {
                return weightRange;
            }
            set {
                weightRange = value;
            }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public BooleanSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Creates a new transport object on every call, so no criteria carry over from an earlier
        /// request.
        /// </summary>
        public override object GetTransport()
        {
            TMedalsListFilter filter = new TMedalsListFilter();
            InitFilter(filter);
            return filter;
        }

        protected override TBaseFilter InitFilter( TBaseFilter baseFilter )
        {
            // The cast needs a TMedalsListFilter and throws InvalidCastException for any other
            // filter type; GetTransport always passes one.
            TMedalsListFilter filter = (TMedalsListFilter)baseFilter;
            filter.medalName = TLConverter.PrepareString(MedalName);
            filter.types = TLConverter.PrepareGUIDArray(types);
            filter.weight = TLConverter.PrepareInRangeFilter(weightRange);
            // Reads Selected straight from the status selector, so a status selector must be
            // assigned before a transport is built.
            filter.status = status.Selected;

            // The criteria specific to medals are filled first, then the same object goes to the
            // base class, and the base result is what the caller gets.
            return base.InitFilter(baseFilter);
        }

        /// <summary>
        /// Each string must match a property name above exactly, because these names identify the
        /// properties and set their order.
        /// </summary>
        public override String[] GetOrderProperties()
        {
            return new String[]
            {
                //Filter
                "MedalName",
                "Types",
                "WeightRange",
                "Status",
            };
        }
    }
}
