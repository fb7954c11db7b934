using System.Globalization;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// The text shown for a rule of the server that refused a call, from its code:
    /// "EMAIL_TEMPLATE_DOES_NOT_EXIST" reads "Email template does not exist".
    /// </summary>
    public static class ServerLogicErrors
    {
        public static string GetMessage(string code)
        {
            if (string.IsNullOrEmpty(code))
                return code;
            string words = code.Replace('_', ' ').Trim().ToLower(CultureInfo.InvariantCulture);
            return char.ToUpper(words[0], CultureInfo.InvariantCulture) + words.Substring(1);
        }
    }
}
