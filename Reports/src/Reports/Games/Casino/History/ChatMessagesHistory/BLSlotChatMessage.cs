/*
 * Models one chat message row for the chat messages history report, together with its filter.
 * BLSlotChatMessage is built from a TChatMessage transport: it converts the date, resolves the
 * sender id to a GUID, and wraps the sender in an explorer link. Messages without a sender name
 * are shown as the HOUSE resource caption. BLSlotChatMessageFilter keeps the criteria the user
 * types in. Its GetTransport turns them into a TSlotChatMessageFilter and splits the Sender text
 * into separate nicknames. Each class lists its display order in GetOrderProperties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.ChatMessagesHistory
{
    [ClassVersion("1.1")]
    class BLSlotChatMessage : BLReportBase
    {
        private readonly DateTime date;
        private readonly string face;
        private readonly string channelName;
        private readonly PlayerExplorerLink sender;
        private readonly string text;

        protected BLSlotChatMessage(TChatMessage transport, IServer server) : base(transport, server)
        {
            date = transport.date.GetDateTime();
            face = transport.network;
            channelName = transport.channelName;
            // The GUID may be null when the sender id cannot be resolved, and the next line relies
            // on that check.
            var senderPlayer = TLConverter.GetGUID(server, transport.senderId);
            // With a sender name, the third argument is true only when a GUID was found, e.g. a
            // name whose id does not resolve gets false. A null name falls back to the HOUSE
            // caption with false.
            sender = transport.sender is not null ? new PlayerExplorerLink(senderPlayer, transport.sender, senderPlayer != null) : new PlayerExplorerLink(senderPlayer, HOUSE, false);
            text = transport.text.ReplaceEndsOfLines();
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date => date;

        [CommonCategory]
        [DisplayText("Face")]
        public string Face => face;

        [CommonCategory]
        [DisplayText("Channel name")]
        public string ChannelName => channelName;

        [CommonCategory]
        [DisplayText("Sender")]
        [ShowLinkButton]
        [MemoString]
        public PlayerExplorerLink Sender => sender;

        [CommonCategory]
        [DisplayText("Message text")]
        [MemoString]
        public string Text => text;

        public override string GetCaption() => "Message";

        public override string[] GetOrderProperties() => [
            nameof(Date),
            nameof(Face),
            nameof(ChannelName),
            nameof(Sender),
            nameof(Text)
            ];

        /// <summary>
        /// Protected parameterless constructor; instances built with it leave every readonly field
        /// at its default.
        /// </summary>
        protected BLSlotChatMessage() { }

        /// <summary>
        /// The HOUSE caption is read from resources once, when the type is first initialized, not
        /// per message.
        /// </summary>
        private static readonly string HOUSE = Resources.HOUSE;
    }

    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    class BLSlotChatMessageFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Must stay in step with the Sender description text, which tells users to separate logins
        /// with this symbol.
        /// </summary>
        private const char SENDER_LOGINS_SEPARATOR = '|';

        #region Constructors

        protected BLSlotChatMessageFilter(IServer server) : base(server) { }
        protected BLSlotChatMessageFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

        #endregion

        #region Filter Properties

        /// <summary>
        /// Backing fields for the filter properties below; the property accessors store and return
        /// them unchanged.
        /// </summary>
        private BLDateTimeRange date;
        private FaceFilter faceNames;
        private string channelName;
        private string sender;
        private string messageText;

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange Date
        {
            get => date;
            set => date = value;
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames
        {
            get => faceNames;
            set => faceNames = value;
        }

        [FilterCategory]
        [DisplayText("Channel name")]
        [EditMaskString(EditMaskKeys.ESeparatedListMultipleInputs)]
        public string ChannelName
        {
            get => channelName;
            set => channelName = value;
        }

        /// <summary>
        /// The text is meant to hold several logins at once; GetTransport splits it at the
        /// separator.
        /// </summary>
        [FilterCategory]
        [DisplayText("Sender")]
        [DescriptionText("Filter allows to search for multiple values.\n Symbol  \"|\" used as separator of values.\n Example: player1|player2|player3.")]
        [EditMaskString(EditMaskKeys.LoginSITE)]
        public string Sender
        {
            get => sender;
            set => sender = value;
        }

        [FilterCategory]
        [DisplayText("Message text")]
        [EditMaskString(EditMaskKeys.ESeparatedListMultipleInputs)]
        public string MessageText
        {
            get => messageText;
            set => messageText = value;
        }

        #endregion //Filter Properties

        #region Public Methods

        public override object GetTransport()
        {
            // Only channelName goes through PrepareString, while messageText is passed unchanged.
            // Sender is split at '|', so "player1|player2|player3" becomes three nicknames.
            var transport = new TSlotChatMessageFilter
            {
                datePeriod = TLConverter.PrepareDateRange(date, false),
                faceNames = TLConverter.PrepareNetworkNamesArray(faceNames),
                channelName = TLConverter.PrepareString(channelName),
                senderNicknames = sender.SplitAndTrim(SENDER_LOGINS_SEPARATOR),
                text = messageText,
            };
            // Runs after the object initializer, so the inherited InitFilter adds the base filter
            // settings to an already filled transport.
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Order in which the five filter fields are shown, matching the column order of
        /// BLSlotChatMessage.
        /// </summary>
        public override string[] GetOrderProperties() => [
                nameof(Date),
                nameof(FaceNames),
                nameof(ChannelName),
                nameof(Sender),
                nameof(MessageText)
        ];

        #endregion Public Methods

        #region Constructors

        protected BLSlotChatMessageFilter() { }

        #endregion Constructors
    }
}
