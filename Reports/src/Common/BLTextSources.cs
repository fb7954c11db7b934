/*
 * Wraps transport text sources into a read-only list of TextSource objects, each built with the
 * same server. A null array gives an empty list rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.TextSources;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLTextSources
    {
        /// <summary>
        /// Unpacks the transport wrapper's sources array and passes it to the array constructor.
        /// </summary>
        protected BLTextSources(TTextSourceArray transport, IServer server)
            : this(transport.sources, server)
        {
        }

        public BLTextSources(TTextSource[] tTextSources, IServer server)
        {
            TextSources = tTextSources?.Select(tTextSource => new TextSource(tTextSource, server)).ToList()
                          ?? new List<TextSource>();
        }

        public IReadOnlyList<TextSource> TextSources { get; }
    }
}
