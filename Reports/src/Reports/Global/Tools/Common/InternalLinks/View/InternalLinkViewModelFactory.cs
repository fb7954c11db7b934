namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
    /// <summary>
    /// Makes the editor of each kind of link.
    /// </summary>
    internal class InternalLinkViewModelFactory
    {
        public InternalLinkViewModel Create(InternalLinkType type)
        {
            return type == InternalLinkType.Web ? new WebInternalLinkViewModel() : (InternalLinkViewModel)new TournamentInternalLinkViewModel(type);
        }
    }
}
