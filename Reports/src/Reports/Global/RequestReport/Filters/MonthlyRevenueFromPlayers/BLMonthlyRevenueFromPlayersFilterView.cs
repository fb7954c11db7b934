/*
 * Turns the transport view of a monthly revenue-from-players filter into display rows. The
 * constructor formats every value once; FormatGames builds the revenue-type names from two id
 * lists: game meta-type ids looked up in the games config, and remote game ids mapped to the name
 * of the remote system that owns them. Properties returns the rows in the filter's editing order.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.MonthlyRevenueFromPlayers
{
	internal class BLMonthlyRevenueFromPlayersFilterView : BLBaseReportFilterView
	{
		private readonly (bool allCountries, IReadOnlyList<string> countries)? country;
		private readonly (bool allFaces, IReadOnlyList<string> selectFaces)? face;
		private readonly string includePlayersWithoutRevenue;
		private readonly string loginMask;
		private readonly string nicknameMask;
		private readonly string yearMonthFilter;
		private readonly string walletType;
		private readonly (bool allRevenueTypes, IReadOnlyList<string> revenueTypes)? gameCategories;

		public BLMonthlyRevenueFromPlayersFilterView(TMonthlyRevenueFromPlayersFilterView transport, IServer server) : base(transport, server)
		{
			yearMonthFilter = FormatYearMonth(transport.year, transport.month);
			walletType = FormatWallet(transport.walletType); 
			var revenueTypes = FormatGames(transport.gameMetaTypes, transport.remoteGameIds);
			// Pairs the server's "all revenue types" flag with the names found, so the row can
			// show "all" in place of a list.
			gameCategories = (transport.allRevenueTypes, revenueTypes);
			// Becomes text through ToString, not a localized yes or no.
			includePlayersWithoutRevenue = transport.includePlayersWithoutRevenue.ToString();
			loginMask = transport.loginMask;
			nicknameMask = transport.nicknameMask;
			country = FormatCountries(transport.countries, transport.allCountries);
			face = FormatFaces(transport.faces, transport.allFaces);
		}

		/// <summary>
		/// Meta-type names come first, in the converter's order; remote entries follow as remote
		/// system names, not game names. For example, ids g1 and g2 that both belong to remote
		/// system S add "S" once.
		/// </summary>
		private IReadOnlyList<string> FormatGames(TGuid[] tGameMetaTypes, TGuid[] tRemoteGameIds)
		{
			var revenueTypes = new List<string>();
			var gameMetaTypeIds = TLConverterBase.GetGUIDsList(tGameMetaTypes);
			if (gameMetaTypeIds != null && gameMetaTypeIds.Any())
			{
				var enumConverter = new GameMetaTypeEnumConverter(Constants.GameMetaTypes);
				var gameMetaTypes = enumConverter.CreateEnumList(gameMetaTypeIds);
				foreach (var gameMetaType in gameMetaTypes)
				{
					// An id the config does not know aborts building the whole view with an
					// exception.
					if (!Config.GamesConfig.GameMetaTypesDictionary.ContainsKey(gameMetaType))
					{
						throw new TorsatraException($"Unknown game: {gameMetaType}");
					}

					// Meta-type names are added without the duplicate check used for remote names
					// below.
					revenueTypes.Add(Config.GamesConfig.GameMetaTypesDictionary[gameMetaType]);
				}
			}

			var remoteGameIds = TLConverterBase.GetGUIDsList(tRemoteGameIds);
			if (remoteGameIds != null && remoteGameIds.Any())
			{
				// Maps every game id of every configured remote system to its system's name;
				// Dictionary.Add throws if one game id is listed under two systems.
				var remoteSystemsGamesDictionary =
					new Dictionary<BLBaseGUID, string>();
				foreach (var blRemoteSystemGames in Config.GamesConfig.RemoteSystemGamesDictionary.Values)
				{
					foreach (var gameId in blRemoteSystemGames.Games.Keys)
					{
						remoteSystemsGamesDictionary.Add(gameId, blRemoteSystemGames.Name);
					}
				}

				foreach (var remoteGameId in remoteGameIds)
				{
					// Remote ids missing from the config are skipped silently, unlike unknown meta
					// types.
					if (remoteSystemsGamesDictionary.TryGetValue(remoteGameId, out string gameName))
					{
						// Keeps one entry per name, checked against the whole list, so a remote
						// name equal to a meta-type name is not added again.
						if (!revenueTypes.Contains(gameName))
						{
							revenueTypes.Add(gameName);
						}
					}
				}
			}
			return revenueTypes;
		}

		public override IReadOnlyList<(string caption, object value)> Properties
		{
			get
			{
				return new List<(string caption, object value)>
				{
					("Reporting month", yearMonthFilter),
					("Currency", walletType),
					("Revenue type", gameCategories),
					("Include players without revenue", includePlayersWithoutRevenue),
					("Player login", loginMask),
					("Player nickname", nicknameMask),
					("Player country", country),
					("Face", face),
				};
			}
		}
	}
}
