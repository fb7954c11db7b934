/*
 * Holds one read-only row of the medal list, built from a TMedalsListItem sent by the server. The
 * constructor copies the plain fields, wraps both image byte sets in ImageData, and turns the
 * medal's type id into a TypesSelector resolved against the SYNTH_MEDAL_TYPES dictionary, the same
 * dictionary the medal filter offers. The properties then present these values, with Status as
 * text and the issued count as a link. GetOrderProperties sets which properties are shown and in
 * what order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    [ClassVersion("1.0")]
    class BLMedalListItem : BLReportBase
    {
        /// <summary>
        /// All fields are readonly, so only the transport constructor sets them. The parameterless
        /// constructor leaves them null, zero or false.
        /// </summary>
        readonly string name;
        readonly string description;
        readonly ImageData smallImage;
        readonly ImageData bigImage;
        readonly bool active;
        readonly int weight;
        readonly TypesSelector medalType;
        readonly int awardCount;

        protected BLMedalListItem(TMedalsListItem medal, IServer server)
            : base(medal, server)
        {
            name = medal.name;
            description = medal.description;
            // Each image gets its own ImageData wrapper built from the raw data in the transport
            // item.
            smallImage = new ImageData(medal.smallimageData);
            bigImage = new ImageData(medal.bigimageData);
            active = medal.active;
            weight = medal.weight;
            // The transport calls this value issuedCount. It is shown only through AwardCountLink
            // and not as a plain number.
            awardCount = medal.issuedCount;
            // Turns the type id into a selector from the SYNTH_MEDAL_TYPES dictionary, which gives
            // the type a readable entry instead of a bare id.
            medalType = TLConverter.GetTypesSelector<BLBaseGUID>(
                "SYNTH_MEDAL_TYPES", server, medal.medalType.GetBaseGUID());
        }

        public BLMedalListItem()
        {
        }

        /// <summary>
        /// Has no display attributes and is absent from GetOrderProperties, so the row shows the
        /// same value only as the Status text.
        /// </summary>
        public bool Active
        {
            get { return active; }
        }

        [CommonCategory]
        [DisplayText("Name")]
        public String Name
        {
            get { return name; }
        }

        [CommonCategory]
        [DisplayText("Description")]
        [MemoString]
        public String Description
        {
            get { return description; }
        }

        [CommonCategory]
        [DisplayText("Small image")]
        [ImageSizeMode( Com.Torsatra.ServiceManager.BaseUI.ImageSizeMode.AutoSize )]
        public ImageData SmallImage
        {
            get { return smallImage; }
        }

        [CommonCategory]
        [DisplayText("Big image")]
        [ImageSizeMode(Com.Torsatra.ServiceManager.BaseUI.ImageSizeMode.AutoSize )]
        public ImageData BigImage
        {
            get { return bigImage; }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status
        {
            // Maps the flag to text: true gives "Active" and false gives "Inactive", the same two
            // labels the medal filter uses for its status selector.
            get { return active ? "Active" : "Inactive"; }
        }

        [CommonCategory]
        [DisplayText("Weight")]
        public int Weight
        {
            get { return weight; }
        }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector MedalType
        {
            get { return medalType; }
        }

        [CommonCategory]
        [DisplayText("Issued")]
        [ShowLinkButton("AWARD_COUNT_LINK")]
        public LinkValue AwardCountLink
        {
            get
            {
                // A new link is built on every read. The second argument is awardCount > 0, so a
                // count of 0 passes false and a count of 5 passes true.
                return new LinkValue( awardCount, awardCount > 0 );
            }
        }

        public override String GetCaption()
        {
            return "Medal";
        }

        /// <summary>
        /// Active is left out on purpose. Status already shows that value as text.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                //Common
                "Name",
                "Description",
                "SmallImage",
                "BigImage",
                "Status",
                "Weight",
                "MedalType",
                "AwardCountLink",
            };
        }
    }
}
