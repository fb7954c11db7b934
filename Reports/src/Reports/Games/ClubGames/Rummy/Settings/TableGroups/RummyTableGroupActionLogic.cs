using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    /// <summary>
    /// Opens a rummy table group in its window, to create a new one, edit a disabled one or view
    /// one, and sends the group to the server when the user saves a valid one.
    /// </summary>
    internal class RummyTableGroupActionLogic
    {
        private readonly BLNewRummyTableGroup tableGroup;
        private readonly IServer server;
        private readonly OperationType operation;
        private RummyTableGroupForm form;

        public RummyTableGroupActionLogic(IServer server)
            : this(new BLNewRummyTableGroup(server), server, OperationType.Create)
        {
        }

        public RummyTableGroupActionLogic(BLRummyTableGroup rummyTableGroup, IServer server, OperationType operation)
            : this(new BLNewRummyTableGroup(rummyTableGroup), server, operation)
        {
        }

        private RummyTableGroupActionLogic(BLNewRummyTableGroup tableGroup, IServer server, OperationType operation)
        {
            this.tableGroup = tableGroup;
            this.server = server;
            this.operation = operation;
        }

        public void Call()
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            form = new RummyTableGroupForm(tableGroup, sessionData.GamesConfig.RummyGamesDictionary.Values.ToList(),
                                           sessionData.DefaultLanguageId, operation == OperationType.View);
            form.Text = operation == OperationType.Create ? "Create rummy table group" : "Rummy table group";
            form.SaveRequested += Save;
            form.Show();
        }

        /// <summary>
        /// Checks the group; a valid one is sent, and the window closes once the server took it
        /// (a failed call is shown by the shell).
        /// </summary>
        private void Save()
        {
            ICollection<string> errors = tableGroup.Verify();
            if (errors.Count != 0)
            {
                MessageHelper.ShowErrorMessage(string.Join("\n", errors));
                return;
            }
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_RUMMY_TABLE_GROUP, server, new object[] { tableGroup },
                                            typeof(BLRummyTableGroup), SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
                form.Close();
        }
    }
}
