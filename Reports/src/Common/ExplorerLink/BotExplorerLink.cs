namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using Reports.Users.Bot.SummaryInfo;

    /// <summary>
    /// Represents an explorer link for a bot.
    /// </summary>
    internal class BotExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BotExplorerLink" /> class.
        /// </summary>
        /// <param name="bot"> Summary information for the bot. </param>
        public BotExplorerLink( BLBotPerson bot )
            : base( "BotExplorer", bot.Guid, bot.NickName )
        {
        }
    }
}
