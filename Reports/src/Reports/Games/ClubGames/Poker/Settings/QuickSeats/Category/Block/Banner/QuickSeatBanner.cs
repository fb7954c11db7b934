/*
 * Holds one quick seat banner's header, description and link, tied to a language through the
 * LocalizedContent base, which receives the language id.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner
{
    internal class QuickSeatBanner : LocalizedContent
    {
        public QuickSeatBanner(BLBaseGUID language, string url) : base(language)
        {
            Url = url;
        }

        public string Header { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
    }
}
