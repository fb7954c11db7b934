/*
 * Carries a list of strings to and from the server as TStrings: one constructor takes a ready
 * list, the other keeps the transport's array, and CreateTransport copies the list into a new
 * array.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    internal class BLStrings : ITransportable<TStrings>
    {
        public BLStrings(IReadOnlyList<string> strings)
        {
            Strings = strings;
        }

        public BLStrings(TStrings transport, IServer server)
        {
            Strings = transport.strings;
        }

        public IReadOnlyList<string> Strings { get; }

        public TStrings CreateTransport()
        {
            // A null list stays null in the transport instead of becoming an empty array.
            return new TStrings {strings = Strings?.ToArray()};
        }
    }
}
