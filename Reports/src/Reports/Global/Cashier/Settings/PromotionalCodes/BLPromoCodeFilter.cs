/*
 * Filter for the promotional code report. It holds creator, name, referrer, status and usage
 * criteria, and GetTransport copies them into a TPromocodeFilter. The dictionary-backed criteria
 * are ListSelector fields whose attributes name the dictionary they draw from and allow an empty
 * choice. Ids carries a GUID list that is set from outside, sent as the referrer ids, and not
 * serialized with the other criteria. BLPromoCodeForUserFilter adds no criteria of its own.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    [PagingAttribute]
    [ClassVersion("1.2")]
    [Serializable]
    internal class BLPromoCodeFilter : BLReportBaseFilter, IGUIDListFilter
    {
        string creatorMask;

        [FilterCategoryAttribute]
        [DisplayText( "Creator" )]
        [EditMaskString( EditMaskKeys.EmailSymbols )]
        public string CreatorMask
        {
            get
            {
                return creatorMask;
            }
            set
            {
                creatorMask = value;
            }
        }

        /// <summary>
        /// The selector attribute sits on the backing field rather than on the property, and the
        /// same holds for the other selectors below.
        /// </summary>
        [DictionarySelectorAttribute( "SYNTH_CREATOR_TYPE", emptyListAllowed: true )]
        ListSelector creatorType;

        [FilterCategoryAttribute]
        [DisplayText( "Creator type" )]
        public ListSelector CreatorType
        {
            get
            {
                return creatorType;
            }
            set
            {
                creatorType = value;
            }
        }

        string promocodeName;

        [FilterCategoryAttribute]
        [DisplayText( "Promotional code" )]
        [EditMaskString( EditMaskKeys.Text )]
        public string PromocodeName
        {
            get
            {
                return promocodeName;
            }
            set
            {
                promocodeName = value;
            }
        }

        string referrerLoginMask;

        [FilterCategoryAttribute]
        [DisplayText( "Refer to" )]
        [EditMaskString( EditMaskKeys.EmailSymbols )]
        [Feature( FeatureOperator.Or, FeatureKeys.P2P_REFERRING, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE )]
        public string ReferrerLoginMask
        {
            get
            {
                return referrerLoginMask;
            }
            set
            {
                referrerLoginMask = value;
            }
        }

        [DictionarySelectorAttribute( "SYNTH_REFERRER_TYPE", emptyListAllowed: true )]
        ListSelector referrerType;

        [FilterCategoryAttribute]
        [DisplayText( "Referrer type" )]
        [Feature( FeatureOperator.Or, FeatureKeys.P2P_REFERRING, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE )]
        public ListSelector ReferrerType
        {
            get
            {
                return referrerType;
            }
            set
            {
                referrerType = value;
            }
        }

        [DictionarySelectorAttribute( "DYID_TRANSACTION_PROMOCODE_STATUS", emptyListAllowed: true )]
        ListSelector status;

        [FilterCategoryAttribute]
        [DisplayText( "Status" )]
        public ListSelector Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        [DictionarySelectorAttribute( "DYID_TRANSACTION_PROMOCODE_USAGE_TYPE", emptyListAllowed: true )]
        ListSelector usageType;

        [FilterCategoryAttribute]
        [DisplayText( "Usage method" )]
        public ListSelector UsageType
        {
            get
            {
                return usageType;
            }
            set
            {
                usageType = value;
            }
        }

        #region IGUIDListFilter Members

        /// <summary>
        /// Implements IGUIDListFilter. The list is stored in referrerIds and reaches the transport
        /// as the referrer id criterion.
        /// </summary>
        public BLGUIDList Ids
        {
            get
            {
                return referrerIds;
            }
            set
            {
                referrerIds = value;
            }
        }

        /// <summary>
        /// Excluded from serialization, so a deserialized filter has no ids until they are set
        /// again.
        /// </summary>
        [NonSerialized]
        BLGUIDList referrerIds;

        #endregion

        #region BLReportBaseFilter Members

        /// <summary>
        /// Every criterion, including the ids, is copied into the transport before InitFilter
        /// receives the filled object.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TPromocodeFilter();

            filter.creatorMask = TLConverter.PrepareString( creatorMask );
            filter.creatorType = TLConverter.PrepareGUIDArray( creatorType );
            filter.promocodeName = TLConverter.PrepareString( promocodeName );
            filter.referrerIds = TLConverter.PrepareGUIDArray( referrerIds );
            filter.referrerLoginMask = TLConverter.PrepareString( referrerLoginMask );
            filter.referrerType = TLConverter.PrepareGUIDArray( referrerType );
            filter.status = TLConverter.PrepareGUIDArray( status );
            filter.usageType = TLConverter.PrepareGUIDArray( usageType );

            InitFilter( filter );

            return filter;
        }

        /// <summary>
        /// All constructors are protected and pass straight to the base.
        /// </summary>
        protected BLPromoCodeFilter( IServer server )
            : base( server )
        {
        }

        /// <summary>
        /// Lists properties by name as strings, so renaming one of these properties means updating
        /// this list. Ids is not included.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "CreatorMask", "CreatorType", "PromocodeName", "Status",
                "UsageType", "ReferrerLoginMask", "ReferrerType"
            };
        }

        #endregion

        #region crutches

        /// <summary>
        /// Deserialization constructor; it only hands the serialized data to the base.
        /// </summary>
        protected BLPromoCodeFilter( SerializationInfo si, StreamingContext ctx )
            : base( si, ctx )
        {
        }

        protected BLPromoCodeFilter()
        {
        }

        #endregion
    }

    /// <summary>
    /// Has the same criteria and transport as its base. It repeats the base order list, so any
    /// change to one list must be copied to the other.
    /// </summary>
    [PagingAttribute]
    [ClassVersion( "1.2" )]
    [Serializable]
    internal class BLPromoCodeForUserFilter : BLPromoCodeFilter
    {
        #region crutches

        protected BLPromoCodeForUserFilter( SerializationInfo si, StreamingContext ctx )
            : base( si, ctx )
        {
        }
        protected BLPromoCodeForUserFilter( IServer server )
            : base( server )
        {
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "CreatorMask", "CreatorType", "PromocodeName", "Status",
                "UsageType", "ReferrerLoginMask", "ReferrerType" };
        }

        protected BLPromoCodeForUserFilter()
        {
        }

        #endregion
    }
}
