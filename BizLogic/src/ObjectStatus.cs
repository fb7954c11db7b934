namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// State of an object as the server sends it (objState): valid, invalid, being processed or
    /// saved with errors.
    /// </summary>
    public enum ObjectStatus
    {
        ISB_VALID = 0,
        ISB_INVALID = 1,
        PROCESSING = 2,
        WithErrors = 3
    }
}
