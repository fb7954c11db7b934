namespace Com.Torsatra.ServiceManager.BizLogic.Interfaces
{
    /// <summary>
    /// Business object that can be turned back into the transport object the server takes.
    /// </summary>
    public interface ITransportable<out T>
    {
        T CreateTransport();
    }
}
