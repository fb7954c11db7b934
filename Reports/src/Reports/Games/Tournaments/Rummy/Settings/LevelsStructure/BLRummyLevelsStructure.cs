/*
 * Rummy levels-structure report built on the poker levels-structure report. It narrows the
 * property list to name and status and adds a helper that formats a level validation message from
 * a field name, a level number and a resource text.
 */
using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.Reports.Properties;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.LevelsStructure
{
    [ClassVersion("1.2")]
    internal class BLRummyLevelsStructure
         : PokerLevelsStructureReport
    {
        protected BLRummyLevelsStructure(TBlindStructureListItem obj, IServer server)
            : base(obj, server)
        { }

        /// <summary>
        /// Concatenates the parts with no separator before the resource text. For example, "Bet"
        /// and level 3 give "Bet value in level 3" followed directly by the resource string.
        /// </summary>
        protected static string GetLevelErrorMessage(string fieldName, int level)
        {
            return string.Format("{0} value in level {1}{2}", fieldName, level, Resources.CANNOT_BE_LESS_VALUE_IN_PREVIOUS_LEVEL);
        }

        /// <summary>
        /// Only two names, so this report exposes far fewer properties than the tournament history
        /// objects.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
                "Name", "Status"
            };
        }

        protected BLRummyLevelsStructure() { }
    }
}
