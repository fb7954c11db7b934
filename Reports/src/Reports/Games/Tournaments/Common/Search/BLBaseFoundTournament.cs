using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search
{
    /// <summary>
    /// A tournament or tournament setting that a search found: what it is known by, its kind, its
    /// cost and its status.
    /// </summary>
    internal abstract class BLBaseFoundTournament
    {
        protected BLBaseFoundTournament(TIdentifiableTransportObject transport, string name, TGuid tourneyType, TPocketMoney cost,
            string statusDictionary, TGuid status, IServer server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
            Name = name;
            TourneyType = new TourneyTypeEnumConverter(sessionData.Constants.TourneyTypes).CreateEnum(tourneyType);
            Cost = cost.GetMoney(sessionData.Constants.WalletPocket);
            StatusName = TLConverter.GetDictionaryValueByKey(statusDictionary, status, server);
        }

        public BLBaseGUID Guid { get; }

        public string Name { get; }

        public TourneyTypes TourneyType { get; }

        public Money Cost { get; }

        public string StatusName { get; }

        /// <summary>
        /// The short code of the kind that search lists show.
        /// </summary>
        public abstract string TypeCode { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
