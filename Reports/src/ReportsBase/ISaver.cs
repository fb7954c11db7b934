using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Saves an object that was opened for editing.
    /// </summary>
    public interface ISaver
    {
        void Save(BLBase obj);
    }
}
