using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the players' custom fields that the client reads by name.
    /// </summary>
    public class BLCustomFields
    {
        public BLCustomFields(TCustomFields customFields)
        {
            AuthorizationByEmail = new BLBaseGUID(0, customFields.authorizationByEmail);
        }

        public BLBaseGUID AuthorizationByEmail { get; }
    }
}
