/*
 * Collects the suspicious-players report criteria and converts them into a
 * TSuspiciousPlayersFilter. Beyond the inherited date, money, alias and status criteria, it adds a
 * player login upload, four suspicion-type selectors, a network filter, and attribute and
 * favorite-game selectors. GetTransport calls GetSuspicions to merge the four selectors into one
 * GUID array, converts each range and list through TLConverter, fills the login from the upload
 * data and hands the finished object to InitFilter. GetOrderProperties returns the property names
 * in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers
{
    [Serializable]
    [Paging]
    [ClassVersion("1.15")]
    internal class BLSuspiciousPlayersFilter : BLSuspiciousPlayersBaseFilter
    {
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        [DictionarySelector("DYID_BLACK_LIST_SUSPICION_TYPE", true)]
        private ListSelector blackList;

        private FaceFilter networkNames;

        [DictionarySelector("DYID_OTHERS_SUSPICION_TYPE", true)]
        private ListSelector others;

        [DictionarySelector("DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE")]
        private ListSelector playerPlayer;

        [DictionarySelector("DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE", true)]
        private ListSelector playerWebmaster;

        protected BLSuspiciousPlayersFilter(IServer server) : base(server)
        {
        }

        protected BLSuspiciousPlayersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLSuspiciousPlayersFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.AccessCodes)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Player and player")]
        [Feature(FeatureKeys.SUSPICION_P2P)]
        public ListSelector PlayerPlayer
        {
            get { return playerPlayer; }
            set { playerPlayer = value; }
        }

        [FilterCategory]
        [DisplayText("Player and affiliate")]
        [Feature(FeatureKeys.SUSPICION_P2A)]
        public ListSelector PlayerWebmaster
        {
            get { return playerWebmaster; }
            set { playerWebmaster = value; }
        }

        [FilterCategory]
        [DisplayText("Black list")]
        [Feature(FeatureKeys.SUSPICION_PLAYER_BLACKLIST)]
        public ListSelector BlackList
        {
            get { return blackList; }
            set { blackList = value; }
        }

        [FilterCategory]
        [DisplayText("Others")]
        [Feature(FeatureOperator.Or, FeatureKeys.SUSPICION_PLAYER_FIRSTDEPOSIT, FeatureKeys.SUSPICION_PLAYER_BETPAYOUT)]
        public ListSelector Others
        {
            get { return others; }
            set { others = value; }
        }

        /// <summary>
        /// Stored in networkNames, the field that GetTransport passes to PrepareNetworkNamesArray.
        /// </summary>
        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter NetworkNames
        {
            get { return networkNames; }
            set { networkNames = value; }
        }

        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }


        /// <summary>
        /// Concatenates the selected ids in a fixed order (player-player, player-affiliate, black
        /// list, others) and converts each to a TGuid. For example, 2, 1, 0 and 1 selections give a
        /// four-element array with the player-player pair first. All four selectors must be
        /// non-null. Every selected id must be a BLBaseGUID, because the foreach casts each element
        /// and throws InvalidCastException otherwise.
        /// </summary>
        private TGuid[] GetSuspicions()
        {
            var idsList = new List<object>(playerPlayer.GetSelectedIds());
            idsList.AddRange(playerWebmaster.GetSelectedIds());
            idsList.AddRange(blackList.GetSelectedIds());
            idsList.AddRange(others.GetSelectedIds());

            // Sized from the merged count, so the loop fills every slot exactly once; with no
            // selections the array is empty.
            var suspicionsId = new TGuid[idsList.Count];

            var idx = 0;
            foreach (BLBaseGUID id in idsList)
                suspicionsId[idx++] = id.GetGuid();
            return suspicionsId;
        }

        public override object GetTransport()
        {
            // Alias.Value, PlayerAttributes and FavoriteGame are dereferenced here, so they must
            // be set before this call.
            var f = new TSuspiciousPlayersFilter
            {
                aliasFilterValue = Alias.Value.CreateTransport(),
                login = new TPlayerLogin(),
                suspicionsId = GetSuspicions(),
                balance = TLConverter.PrepareDecimalRange(Balance),
                bonus = TLConverter.PrepareDecimalRange(Bonus),
                date = TLConverter.PrepareDateRange(Date),
                statuses = TLConverter.PrepareGUIDArray(Statuses),
                networkNames = TLConverter.PrepareNetworkNamesArray(networkNames),
                attributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States)
            };

            // login starts as an empty TPlayerLogin in the initializer and is populated here from
            // the uploaded logins.
            SetUploadFilterData(PlayerLogin, f.login);

            // Called last, once every field of the transport is assigned, so InitFilter receives
            // the complete object.
            InitFilter(f);

            return f;
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Wallet",
                "PlayerLogin",
                "Alias",
                "NetworkNames",
                "Date",
                "Balance",
                "Bonus",
                "Statuses",
                "PlayerAttributes",
                "FavoriteGame",
                "PlayerPlayer",
                "PlayerWebmaster",
                "BlackList",
                "Others"
            };
        }
    }
}
