using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    /// <summary>
    /// Base for actions that open the chat history of a poker row. Derived classes supply Execute
    /// for their own row type.
    /// </summary>
    internal abstract class BaseViewPokerChatHistoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View chat history";
        }

        protected override string Permission
        {
            get { return "View chat history"; }
        }
    }
}
