using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// A cell value that opens an explorer, named by its Id, for an object.
    /// </summary>
    public interface IExplorerLink
    {
        string Explorer { get; }

        BLGUID Guid { get; }

        bool Showlink { get; }
    }
}
