namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    /// <summary>
    /// Opens a copy of the selected news item; saving it makes a new item.
    /// </summary>
    internal class CloneNewsAction : EditNewsAction
    {
        public override string GetCaption() => "Clone news";

        protected override string Permission => "Create news";

        protected override void Prepare(BLNews news)
        {
            news.MakeClone();
        }
    }
}
