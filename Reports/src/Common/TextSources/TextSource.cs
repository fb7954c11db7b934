using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.TextSources
{
    /// <summary>
    /// One piece of a server-built text: the value the transport carries (a string, number, date,
    /// amount or user), followed by the pieces nested in it.
    /// </summary>
    public class TextSource
    {
        public TextSource(TTextSource transport, IServer server)
        {
            IFormatProvider provider = SessionDataCache.Instance.ContainsServer(server)
                ? SessionDataCache.Instance.GetServerFormatProvider(server)
                : null;
            Value = GetValue(transport, provider);
            Children = transport.children?.Select(child => new TextSource(child, server)).ToList()
                       ?? new List<TextSource>();
        }

        /// <summary>
        /// The piece's own value as text; empty when it carries none.
        /// </summary>
        public string Value { get; }

        public IReadOnlyList<TextSource> Children { get; }

        private static string GetValue(TTextSource transport, IFormatProvider provider)
        {
            if (transport.@string != null)
                return transport.@string;
            if (transport.money != null)
                return string.Format(provider, "{0}", TLConverter.GetMoney(transport.money));
            if (transport.pocketAmount != null)
                return string.Format(provider, "{0}", TLConverter.GetMoney(transport.pocketAmount, null));
            if (transport.currencyMoney != null)
                return string.Format(provider, "{0}", new CurrencyMoney(transport.currencyMoney));
            if (transport.@decimal != null)
                return string.Format(provider, "{0:n2}", TLConverter.GetDecimal(transport.@decimal));
            if (transport.longValue != null)
                return string.Format(provider, "{0}", transport.longValue);
            if (transport.date != null)
                return string.Format(provider, "{0}", transport.date.Value);
            return transport.userLink?.login ?? string.Empty;
        }

        /// <summary>
        /// The value and the nested pieces, separated by spaces.
        /// </summary>
        public override string ToString()
        {
            return string.Join(" ", new[] { Value }.Concat(Children.Select(child => child.ToString()))
                .Where(text => text.Length > 0));
        }
    }
}
