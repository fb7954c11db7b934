/*
 * Edits a web link, whose only content is its URL; the link carries no object id, and validation
 * needs a URL that is not blank.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
    /// <summary>
    /// A link to a web page: its address, which must be set once validation is on.
    /// </summary>
    internal class WebInternalLinkViewModel : InternalLinkViewModel
    {
        private string url;

        public WebInternalLinkViewModel() : base(InternalLinkType.Web)
        {
        }

        public string Url
        {
            get => url;
            // Goes through SetPropertyValue, so the view is told of the change.
            set => SetPropertyValue(ref url, value);
        }

        public override InternalLink GetLink()
        {
            // Web links carry no object id.
            return new InternalLink(Type, Url, null);
        }

        public override void SetLink(InternalLink internalLink)
        {
            Url = internalLink.Url;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Whitespace-only text counts as empty; nothing is reported before CanValidate is set.
            if (CanValidate && propertyName == nameof(Url) && string.IsNullOrWhiteSpace(url))
            {
                yield return new ValidationError("Enter the link's URL");
            }
        }
    }
}
