/*
 * Wraps three server calls for poker table group settings: fetching one setting by id, saving one,
 * and closing a table. Each goes through SimplifiedServiceCall with the server held by
 * BaseRepository and names the type the reply is read as.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class PokerTableGroupRepository : BaseRepository
    {
        public PokerTableGroupRepository(IServer server) : base(server)
        {
        }
        
        public async Task<CallResult<PokerTableGroupSetting>> GetPokerTableGroupSettingById(BLBaseGUID tableSettingId)
        {
            var callResult = await SimplifiedServiceCall.AsyncCallTask(
                    MethodIdCM.GET_POKER_TABLE_GROUP_SETTINGS_BY_ID,
                    server,
                    new object[] { tableSettingId.PrepareGuid() },
                    typeof(PokerTableGroupTransportConverter)
                );

            // A call that did not load yields CallResult.Empty instead of throwing; a loaded call
            // with no objects makes First throw.
            if (!callResult.IsLoaded)
            {
                return CallResult<PokerTableGroupSetting>.Empty;
            }

            return new CallResult<PokerTableGroupSetting>(
                callResult.Objects.Cast<PokerTableGroupTransportConverter>().First().PokerTableGroupSetting
                );
        }

        public Task<AsyncCallEventArgs> SetPokerTableGroupSetting(PokerTableGroupSetting setting)
        {
            // The setting is turned into its transport form using the table attribute and shared
            // type constants; the raw call arguments are returned, so the caller checks the
            // outcome.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_POKER_TABLE_GROUP_SETTINGS,
                server,
                new object[] { PokerTableGroupTransportConverter.CreateTransport(setting, Constants.PokerTableAttributes, Constants.SharedTypes) },
                typeof(TPokerTableGroup)
            );
        }

        public Task<AsyncCallEventArgs> ClosePokerTable(BLBaseGUID tableId, bool isForced, System.Type pokerTableGroupHistoryReportType)
        {
            // The reply is read as the type the caller passes in rather than as a fixed type.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.CLOSE_POKER_TABLE,
                server,
                new object[] { tableId.PrepareGuid(), isForced },
                pokerTableGroupHistoryReportType
            );
        }
    }
}
