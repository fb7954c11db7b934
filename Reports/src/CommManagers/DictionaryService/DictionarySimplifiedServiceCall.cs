using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers.DictionaryService
{
    /// <summary>
    /// Calls a method of the dictionary service and builds items of type T from its answer.
    /// </summary>
    public static class DictionarySimplifiedServiceCall
    {
        public static async Task<DictionaryServiceResult<T>> AsyncCallTask<T>(MethodId methodId, IServer server, params object[] parameters)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.CallAsync(methodId, server, parameters, new[] { typeof(T) });
            return new DictionaryServiceResult<T>(args.IsLoaded, args.Objects.OfType<T>().ToList());
        }
    }
}
