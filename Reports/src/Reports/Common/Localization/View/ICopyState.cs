namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View
{
    /// <summary>
    /// A view model that can take over what another one of its kind holds.
    /// </summary>
    internal interface ICopyState<in T>
    {
        void CopyState(T source);
    }
}
