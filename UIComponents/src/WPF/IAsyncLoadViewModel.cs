using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// View model that loads its data from the server when its window opens.
    /// </summary>
    public interface IAsyncLoadViewModel
    {
        Task Load();
    }
}
