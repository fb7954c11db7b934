/*
 * Adds a server tree action captioned "Create rummy table group" under the "Create Rummy table
 * group" permission name.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Windows.Forms;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    internal class CreateRummyTableGroup : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create rummy table group";
        }

        protected override string Permission => "Create Rummy table group";

        protected override void Execute(IServer server)
        {
            // Passes only the server, unlike the edit path, which also passes the selected group
            // and an OperationType.
            new RummyTableGroupActionLogic(server).Call();
        }
    }
}
