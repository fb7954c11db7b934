/*
 * Enumerates three service kinds: Connection, Dictionary and Report.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public enum ServiceType
    {
        Connection,
        Dictionary,
        Report
    }
}
