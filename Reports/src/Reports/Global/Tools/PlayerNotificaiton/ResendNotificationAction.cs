namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// Opens a copy of the selected notification; saving it sends it again as a new one.
    /// </summary>
    internal class ResendNotificationAction : OpenNotificationAction
    {
        public override string GetCaption() => "Resend notification";

        protected override string Permission => "Create player notification";

        protected override void Prepare(BLPlayerNotification notification)
        {
            notification.MakeCopy();
        }
    }
}
