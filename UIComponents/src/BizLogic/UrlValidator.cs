using System;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Checks that a text is an absolute web address (http or https).
    /// </summary>
    public class UrlValidator
    {
        public bool Validate(string url)
        {
            return Uri.TryCreate(url?.Trim(), UriKind.Absolute, out var uri)
                   && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                   && !string.IsNullOrEmpty(uri.Host);
        }
    }
}
