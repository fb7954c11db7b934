/*
 * Base of the editors for one kind of internal link: the kind is fixed at construction, subclasses
 * read and write the link, and SetData ignores the loaded search data unless overridden.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
    /// <summary>
    /// Editor of a link of one kind.
    /// </summary>
    internal abstract class InternalLinkViewModel : BaseValidateViewModel
    {
        protected InternalLinkViewModel(InternalLinkType type)
        {
            Type = type;
        }

        public InternalLinkType Type { get; }

        public abstract InternalLink GetLink();

        public abstract void SetLink(InternalLink internalLink);

        public virtual void SetData(InternalLinksData internalLinksData)
        {
        }
    }
}
