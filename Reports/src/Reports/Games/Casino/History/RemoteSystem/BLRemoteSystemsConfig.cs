/*
 * Turns the remote system transport items into BLRemoteSystemItem objects once, at construction.
 * It also offers a guid-to-name lookup, which is rebuilt on every access.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
	/// <summary>
	/// Configuration of remote systems.
	/// </summary>
	public class BLRemoteSystemsConfig
	{
		public BLRemoteSystemsConfig(IEnumerable<TRemoteSystemItem> remoteSystems)
		{
			// ToArray runs the conversion immediately, so later changes to the source sequence are
			// not seen.
			RemoteSystems = remoteSystems.Select(remoteSystem => new BLRemoteSystemItem(remoteSystem)).ToArray();
		}

		public BLRemoteSystemItem[] RemoteSystems { get; }

		/// <summary>
		/// A new dictionary is built on each access, and ToDictionary throws ArgumentException if
		/// two systems share the same RemoteSystemId.
		/// </summary>
		public IReadOnlyDictionary<BLBaseGUID, string> RemoteSystemNames => RemoteSystems.ToDictionary(system => system.RemoteSystemId, system => system.RemoteSystemName);
	}
}
