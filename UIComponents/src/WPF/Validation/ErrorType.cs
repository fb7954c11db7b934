namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Validation
{
    /// <summary>
    /// Weight of a validation error: a warning does not block saving.
    /// </summary>
    public enum ErrorType
    {
        Error,
        Warning
    }
}
