using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block
{
    /// <summary>
    /// A games list or seating wizard block: plain banners and the filter of the games it offers,
    /// which the category editor keeps as the server sent it.
    /// </summary>
    internal class GamesQuickSeatBlock : QuickSeatBlock
    {
        private readonly MultiLanguageContent<QuickSeatBanner> banners;

        public GamesQuickSeatBlock(BLBaseGUID id, string name, QuickSeatBlockType quickSeatBlockType, QuickSeatBlockStatus status,
            IReadOnlyList<QuickSeatBanner> quickSeatBanners, TQuickSeatBlockFilter filter)
            : base(id, name, quickSeatBlockType, status)
        {
            banners = new MultiLanguageContent<QuickSeatBanner>(quickSeatBanners);
            Filter = filter;
        }

        public override IReadOnlyList<QuickSeatBanner> Banners => banners.LocalizedContent;

        public TQuickSeatBlockFilter Filter { get; }
    }
}
