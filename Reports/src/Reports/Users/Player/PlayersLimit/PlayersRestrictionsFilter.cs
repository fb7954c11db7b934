/*
 * Serializable filter for the players-restrictions report. It collects face, login mask, nickname,
 * statuses, player attributes, favorite game and limit types. GetTransport packs them into a
 * TPlayersRestrictionsFilter, while GetOrderProperties gives their display order. The
 * serialization constructor lets a saved filter be restored through the base class.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    [Serializable]
    [ClassVersion("1.1")]
    internal class PlayersRestrictionsFilter : BLReportBaseFilter
    {
        public PlayersRestrictionsFilter()
        {
        }

        public PlayersRestrictionsFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor: all restoring is left to the base class.
        /// </summary>
        public PlayersRestrictionsFilter(System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face { get; set; }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.LOGIN)]
        public string Login { get; set; }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.NICKNAME)]
        public string Nickname { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        [field: DictionarySelector("SYNTH_PLAYER_STATUS", true)]
        public ListSelector Status { get; set; }

        [FilterCategory]
        [DisplayText("Player attributes")]
        public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

        [FilterCategory]
        [DisplayText("Favorite game")]
        public FavoriteGameMultiSelector FavoriteGame { get; set; }

        [FilterCategory]
        [DisplayText("Limit")]
        [field: DictionarySelector("SYNTH_RESTRICTION_TYPE", true)]
        public ListSelector LimitType { get; set; }

        /// <summary>
        /// Every selector is passed through a TLConverter helper. PlayerAttributes.States and
        /// FavoriteGame.States are read directly, so both selectors must be set before this is
        /// called, or a NullReferenceException follows.
        /// </summary>
        public override object GetTransport()
        {
            return new TPlayersRestrictionsFilter
            {
                networkNames = TLConverter.PrepareNetworkNamesArray(Face),
                accountMask = TLConverter.PrepareString(Login),
                nickName = TLConverter.PrepareString(Nickname),
                statusesIdList = TLConverter.PrepareGUIDArray(Status),
                limitTypes = TLConverter.PrepareGUIDArray(LimitType),
                attributes =
                    new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States,
                        FavoriteGame.States)
            };
        }

        /// <summary>
        /// nameof keeps these entries in step if a property is renamed. The list mirrors the
        /// declaration order of the filter properties.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            List<string> properties = new List<string>();
            properties.AddRange(
                new[]
                {
                    nameof(Face),
                    nameof(Login),
                    nameof(Nickname),
                    nameof(Status),
                    nameof(PlayerAttributes),
                    nameof(FavoriteGame),
                    nameof(LimitType)
                }
            );

            return properties.ToArray();
        }
    }
}
