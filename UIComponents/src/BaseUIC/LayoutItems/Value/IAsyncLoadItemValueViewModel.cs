using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
    /// <summary>
    /// Layout item that loads its choices from the server once it is shown; false when the load
    /// failed.
    /// </summary>
    public interface IAsyncLoadItemValueViewModel
    {
        Task<bool> Load();
    }
}
