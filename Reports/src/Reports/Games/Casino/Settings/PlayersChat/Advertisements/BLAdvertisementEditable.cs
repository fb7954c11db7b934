/*
 * Holds an advertisement while the form edits it, in one of two shapes: a blank one built from the
 * server alone, which starts enabled, or one copied field by field from a loaded TAdvertisement.
 * The form can keep a Clone of the loaded copy and compare the edited one against it with SameAs
 * to see whether anything changed. ConverToTransport then builds the TAdvertisement that is sent,
 * with every edited field and both images.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    /// <summary>
    /// An advertisement of the players' chat as the advertisements form edits it; the images come
    /// later, by their own call.
    /// </summary>
    internal class BLAdvertisementEditable : BLBaseEditable<TAdvertisement>
    {
        public BLAdvertisementEditable(IServer server)
            : base(server)
        {
            Enabled = true;
        }

        public BLAdvertisementEditable(TAdvertisement transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            Face = transport.face;
            LinkUrl = transport.linkUrl;
            // If the transport has no enabled flag, the advertisement loads as disabled, whereas a
            // new advertisement starts enabled.
            Enabled = transport.enabled ?? false;
            Order = transport.order;
            ShowTime = transport.showTime;
            Image = transport.imageValue;
            PreviewImage = transport.previewImageValue;
        }

        public string Name { get; set; }

        public string Face { get; set; }

        public string LinkUrl { get; set; }

        public bool Enabled { get; set; }

        public int? Order { get; set; }

        public int? ShowTime { get; set; }

        public byte[] Image { get; set; }

        public byte[] PreviewImage { get; set; }

        public new BLAdvertisementEditable Clone()
        {
            // The base Clone result is cast back here, so callers get this type without a cast of
            // their own.
            return (BLAdvertisementEditable)base.Clone();
        }

        /// <summary>
        /// Whether the user changed nothing that is sent, against the advertisement as loaded.
        /// </summary>
        public bool SameAs(BLAdvertisementEditable other)
        {
            // The image arrays are compared with Equals, which for arrays compares references: two
            // separate arrays holding the same bytes count as different, and two nulls count as
            // the same.
            return other != null && Name == other.Name && Face == other.Face && LinkUrl == other.LinkUrl
                && Enabled == other.Enabled && Order == other.Order && ShowTime == other.ShowTime
                && Equals(Image, other.Image) && Equals(PreviewImage, other.PreviewImage);
        }

        protected override TAdvertisement ConverToTransport()
        {
            return new TAdvertisement
            {
                name = Name, face = Face, linkUrl = LinkUrl, enabled = Enabled, order = Order, showTime = ShowTime,
                imageValue = Image, previewImageValue = PreviewImage
            };
        }

        public override string ToString()
        {
            return String.IsNullOrEmpty(Name) ? "(new advertisement)" : Name;
        }
    }
}
