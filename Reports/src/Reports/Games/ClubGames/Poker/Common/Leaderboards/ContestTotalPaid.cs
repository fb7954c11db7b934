/*
 * Turns a contest's prize rows from the server into summable values for the SummableValues base.
 * The constructor passes the static GetValues result to the base, so the list is built before any
 * instance state exists. Money rows become money, and bonus-reward rows are converted with the
 * server. Each random-prize row becomes a reward with a fixed caption and the server's format
 * provider.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards
{
    /// <summary>
    /// The prizes paid by a contest, from the server's rows: money amounts, summed by wallet, and
    /// rewards, summed by kind and name. Rows of another kind are not shown.
    /// </summary>
    internal class ContestTotalPaid : SummableValues<ISummableValue>
    {
        public ContestTotalPaid(TBaseTransportObject[] rows, IServer server)
            : base(GetValues(rows, server))
        {
        }

        private static IReadOnlyList<ISummableValue> GetValues(TBaseTransportObject[] rows, IServer server)
        {
            var values = new List<ISummableValue>();
            // A null rows array is read as empty, so the contest then shows an empty list instead
            // of throwing.
            foreach (TBaseTransportObject row in rows ?? new TBaseTransportObject[0])
            {
                // Null entries and rows of any other type match no case and add nothing. Order
                // follows the rows, and repeated rows each add a value.
                switch (row)
                {
                    case TMoney money:
                        values.Add(money.GetMoney());
                        break;
                    case TBonusReward reward:
                        values.Add(BonusRewardTransportConverter.GetBonusReward(reward, server));
                        break;
                    case TContestTotalPaidRandomPrizeRow _:
                        // Random-prize rows carry no data of their own, so each one yields the
                        // same caption with the other three fields null.
                        values.Add(new BLBonusReward("Random prize", null, null, null,
                            SessionDataCache.Instance.GetServerFormatProvider(server)));
                        break;
                }
            }
            return values;
        }
    }
}
