using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View
{
    /// <summary>
    /// An image given by its address; an address relative to the server is shown from the
    /// server's site. Once validation is on, the address must be set.
    /// </summary>
    internal class LoadImageViewModel : BaseValidateViewModel
    {
        private readonly IMessenger messenger;
        private string serverUrl;
        private string sourceUrl;

        public LoadImageViewModel(IMessenger messenger)
        {
            this.messenger = messenger;
        }

        public string SourceUrl
        {
            get => sourceUrl;
            set
            {
                if (SetPropertyValue(ref sourceUrl, value))
                {
                    OnPropertyChanged(nameof(ImageUrl));
                    messenger.Send(new SourceUrlChangedMessage(value), this);
                }
            }
        }

        /// <summary>
        /// The address the image is shown from.
        /// </summary>
        public string ImageUrl => string.IsNullOrWhiteSpace(sourceUrl) || Uri.IsWellFormedUriString(sourceUrl, UriKind.Absolute) || serverUrl == null
            ? sourceUrl
            : serverUrl.TrimEnd('/') + "/" + sourceUrl.TrimStart('/');

        public void Init(string serverUrl)
        {
            this.serverUrl = serverUrl;
        }

        public void SetSourceUrl(string url)
        {
            SourceUrl = url;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (CanValidate && propertyName == nameof(SourceUrl) && string.IsNullOrWhiteSpace(sourceUrl))
            {
                yield return new ValidationError("Enter the image URL");
            }
        }
    }
}
