

/*
 * Holds color names as strings, one for tooltip text and one each for positive and negative
 * values.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    /// <summary>
    /// Color consts.
    /// </summary>
    public static class FontColorConsts
    {
        public const string TOOLTIP_COLOR = "gray";

        public const string POSITIVE_COLOR = "green";

        public const string NEGATIVE_COLOR = "red";
    }
}
