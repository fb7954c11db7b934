namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Html
{
    /// <summary>
    /// An HTML text edited in the HTML editor; images and links in it may be given relative to the
    /// server's address.
    /// </summary>
    public class HtmlTextViewModel : BaseValidateViewModel
    {
        private string text;

        public HtmlTextViewModel(string serverUrl)
        {
            ServerUrl = serverUrl;
        }

        public string ServerUrl { get; }

        public string Text
        {
            get => text;
            set => SetPropertyValue(ref text, value);
        }
    }
}
