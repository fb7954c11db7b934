/*
 * Declares one untyped async call: method name plus argument array.
 */
using System;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public interface IWebService
    {
        Task<object> Call(String method, object[] objects);
    }
}
