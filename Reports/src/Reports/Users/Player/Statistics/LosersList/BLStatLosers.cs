/*
 * A single row of the Losers report, built from a TWinnersLosersStat. The constructor converts the
 * player and each money amount once into readonly fields, and the attributed properties expose
 * them as columns. Columns that depend on the player handle a missing one: PlayerAccount gives
 * null and Network gives an empty string. The Loss column reads the transport's incomeLoss. Rake
 * is tied to a feature key. PlayerAccount is both the first column and the default explorer.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.LosersList
{
    [Serializable]
    [ClassVersion("1.5")]
    internal class BLStatLosers : BLReportBase
    {
        #region Fields

        /// <summary>
        /// This may be null; PlayerAccount and Network check for that.
        /// </summary>
        private readonly BLPlayer player;
        private readonly long gameCount;
        private readonly Money bets;
        private readonly Money payouts;
        private readonly Money loss;
        private readonly Money rake;

        #endregion

        /// <summary>
        /// The transport is also passed to the base constructor. Each field is converted once here
        /// and never changes afterwards.
        /// </summary>
        protected BLStatLosers(TWinnersLosersStat winnersStat, IServer server)
            : base(winnersStat, server)
        {
            player = TLConverter.GetPlayer(winnersStat.player, server);
            gameCount = winnersStat.gameCount;
            bets = TLConverter.GetMoney(winnersStat.bets);
            payouts = TLConverter.GetMoney(winnersStat.payouts);
            // Loss is read from the transport's incomeLoss field.
            loss = TLConverter.GetMoney(winnersStat.incomeLoss);
            rake = TLConverter.GetMoney(winnersStat.rake);
        }

        /// <summary>
        /// This constructor leaves every field at its default: player and the money values null,
        /// and gameCount 0.
        /// </summary>
        protected BLStatLosers()
        {
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerAccount
        {
            // A new PlayerExplorerLink, labelled with the player's IdentifyName, is created on
            // every read.
            get { return player == null ? null : new PlayerExplorerLink(player, player.IdentifyName); }
        }

        [CommonCategory]
        [DisplayText("Number of played games")]
        [DescriptionText("The number of games the player has played for the reporting period")]
        public long GameCount
        {
            get { return gameCount; }
        }

        [CommonCategory]
        [DisplayText("Bets")]
        [EditMaskString(EditMaskKeys.Sum2)]
        [DescriptionText("The number of bets the player has made for the reporting period")]
        public Money Bets
        {
            get { return bets; }
        }

        [CommonCategory]
        [DisplayText("Payouts")]
        [EditMaskString(EditMaskKeys.Sum2)]
        [DescriptionText("Player payouts for the reporting period")]
        public Money Payouts
        {
            get { return payouts; }
        }

        [CommonCategory]
        [DisplayText("Loss")]
        [EditMaskString(EditMaskKeys.Sum2)]
        [DescriptionText("Player loss for the reporting period")]
        public Money Loss
        {
            get { return loss; }
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Network
        {
            get { return player == null ? string.Empty : player.Network; }
        }

        [CommonCategory]
        [DisplayText("Rake")]
        [Feature(FeatureKeys.RING_GAMES_BASE)]
        public Money Rake
        {
            get { return rake; }
        }

        public override string GetCaption()
        {
            return "Losers";
        }

        public override string DefaultExplorer
        {
            // The value must match the PlayerAccount property name.
            get { return "PlayerAccount"; }
        }

        public override string[] GetOrderProperties()
        {
            // The display order of the columns; Rake comes last.
            return new[] { "PlayerAccount", "Network", "GameCount", "Bets", "Payouts", "Loss", "Rake" };
        }
    }
}
