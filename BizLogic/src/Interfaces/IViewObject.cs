namespace Com.Torsatra.ServiceManager.BizLogic.Interfaces
{
    /// <summary>
    /// Object shown in an editor form: the server it belongs to.
    /// </summary>
    public interface IViewObject
    {
        IServer Server { get; }
    }
}
