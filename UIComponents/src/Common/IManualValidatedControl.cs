using System;

namespace Com.Torsatra.ServiceManager.UIComponents.Common
{
    /// <summary>
    /// Control that checks its value itself rather than through a validation provider; it reports
    /// each check through ManualValidated.
    /// </summary>
    public interface IManualValidatedControl
    {
        event EventHandler<BoolEventArgs> ManualValidated;

        bool IsValid();

        void ClearErrors();
    }
}
