using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
    /// <summary>
    /// Maps the kinds of link to the ids of the server's constants, both ways.
    /// </summary>
    internal class InternalLinkTypeEnumConverter : GuidEnumConverter<InternalLinkType>
    {
        public InternalLinkTypeEnumConverter(BLMessageInternalLinkTypes ids)
            : base(new Dictionary<InternalLinkType, BLBaseGUID>
            {
                [InternalLinkType.Web] = ids.Web,
                [InternalLinkType.Tournament] = ids.Tournament,
                [InternalLinkType.TournamentSetting] = ids.TournamentSetting,
            })
        {
        }
    }
}
