namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// View model that fills itself when its window opens.
    /// </summary>
    public interface ILoadViewModel
    {
        void Load();
    }
}
