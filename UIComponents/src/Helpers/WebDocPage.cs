using System;
using System.Diagnostics;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// A page of the platform's documentation, opened in the browser.
    /// </summary>
    public class WebDocPage
    {
        public WebDocPage(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void Open(WebDocPageUrl url)
        {
            try
            {
                Process.Start(url.GetPageUrl(this));
            }
            catch (Exception error)
            {
                MessageHelper.ProcessError(error);
            }
        }
    }
}
