using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password
{
    /// <summary>
    /// The rule a tournament or table password follows: the whole text matches the mask.
    /// </summary>
    public class PasswordService
    {
        private readonly Regex mask;

        public PasswordService(string passwordMask)
        {
            mask = new Regex("^(?:" + passwordMask + ")$");
        }

        public bool IsValid(string password)
        {
            return mask.IsMatch(password ?? string.Empty);
        }
    }
}
