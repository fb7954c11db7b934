using System;
using Com.Torsatra.ServiceManager.BaseUI;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Row of a report: the columns are its displayed properties, in the order of
    /// GetOrderProperties when the row lists them.
    /// </summary>
    [Serializable]
    public class BLReportBase : BLBaseSMObject
    {
        /// <summary>
        /// Edit mask of the bet, win, rake and pot amounts of a row.
        /// </summary>
        protected const EditMaskKeys MaskBetRange = EditMaskKeys.Money;

        protected BLReportBase()
        {
        }

        protected BLReportBase(IServer server)
            : base(server)
        {
        }

        protected BLReportBase(TBaseTransportObject transport, IServer server)
            : base(transport, server)
        {
        }

        /// <summary>
        /// The code tables of the row's server.
        /// </summary>
        public BLConstants Constants => SessionDataCache.Instance[Server].Constants;

        public BLSessionData SessionData => SessionDataCache.Instance[Server];

        /// <summary>
        /// The settings of the row's server (default face, language, currency).
        /// </summary>
        public BLOptions Options => SessionData.Options;

        /// <summary>
        /// The name of the row's server and the format its amounts are shown in.
        /// </summary>
        public string ServerName => Server?.ServerName;

        public IFormatProvider ServerFormatProvider => SessionDataCache.Instance.GetServerFormatProvider(Server);

        /// <summary>
        /// The features of the servers, as the rows check them.
        /// </summary>
        protected static FeatureManager FeatureManager => ReportsBase.FeatureManager.Instance;

        /// <summary>
        /// The dictionaries of the row's server.
        /// </summary>
        public ServerDictionaries ServerDictionaries => AllDictionaries.Instance.GetDictionaries(Server);

        /// <summary>
        /// Names of the columns in display order; null shows them in declaration order.
        /// </summary>
        public virtual string[] GetOrderProperties()
        {
            return null;
        }

        /// <summary>
        /// The name of the property that the expression reads, for GetOrderProperties.
        /// </summary>
        protected static string PropertyName<T>(Expression<Func<T>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }

        /// <summary>
        /// Name of the column whose link a double click on the row opens; null for none.
        /// </summary>
        public virtual string DefaultExplorer => null;

        /// <summary>
        /// The state the server gave the object; valid unless a row says otherwise.
        /// </summary>
        public ObjectStatus StatusState { get; protected set; }

        /// <summary>
        /// The row as the transport object that actions send back to the server.
        /// </summary>
        public virtual object GetTransport()
        {
            return null;
        }

        /// <summary>
        /// Takes the values of a newer copy of this row that the server sent.
        /// </summary>
        public virtual void UpdateProperties(TIdentifiableTransportObject baseObj)
        {
        }
    }
}
