/*
 * Multi-selector whose entries are the names provided by ColorMarkConverter. It needs no server or
 * session data.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    class NotesFilter : BaseMultiSelector<string, string>
    {
        private NotesFilter(NotesFilter filter) : base(filter) { }

        public NotesFilter(SelectorParameters parameters)
        {
            Init();
        }

        public NotesFilter(IServer server)
        {
            Init();
        }

        private void Init()
        {
            // The names from a new ColorMarkConverter become the selector's items.
            var converter = new ColorMarkConverter();
            base.Init(converter.Names);
        }
        #region Clonable
        /// <summary>
        /// Clone uses the private copy constructor, so the copy keeps the base state without
        /// running Init again.
        /// </summary>
        public override object Clone()
        {
            return new NotesFilter(this);
        }
        #endregion
    }
}
