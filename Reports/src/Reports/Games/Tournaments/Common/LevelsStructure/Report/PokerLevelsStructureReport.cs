using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report
{
    /// <summary>
    /// A levels (blind) structure in the structures list; a structure in use is not editable.
    /// </summary>
    [ClassVersion("1.0")]
    internal class PokerLevelsStructureReport : BLReportBase
    {
        protected PokerLevelsStructureReport(TBlindStructureListItem obj, IServer server)
            : base(obj, server)
        {
            Name = obj.name;
            Editable = obj.editable;
        }

        protected PokerLevelsStructureReport()
        {
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        public bool Editable { get; }
    }
}
