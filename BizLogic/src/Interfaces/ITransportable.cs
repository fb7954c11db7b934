namespace Com.Torsatra.ServiceManager.BizLogic.Interfaces
{
    /// <summary>
    /// Business object that can be turned back into the transport object the server takes.
    /// </summary>
    public interface ITransportable<out T>
    {
        T CreateTransport();
    }

    /// <summary>
    /// Business object that gives the transport object the server takes, of a type known only to
    /// it.
    /// </summary>
    public interface ITransportable
    {
        object GetTransport();
    }
}
