namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Row that opens its reports in the context of another object (a player, an agent...):
    /// ContextId names that object.
    /// </summary>
    public interface INewContextObject
    {
        BLGUID ContextId { get; }
    }
}
