namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet
{
    /// <summary>
    /// Whether a user's wallet is the preferred one and whether the user sees it, with the text
    /// the wallet lists show for both.
    /// </summary>
    internal class WalletStatus
    {
        public WalletStatus(bool preferred, bool visible)
        {
            Preferred = preferred;
            Visible = visible;
        }

        public bool Preferred { get; }

        public bool Visible { get; }

        /// <summary>
        /// "Preferred", "Visible" or "Hidden"; the preferred wallet is always shown.
        /// </summary>
        public string Status => Preferred ? "Preferred" : Visible ? "Visible" : "Hidden";
    }
}
