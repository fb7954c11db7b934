/*
 * Asks the user for an alias and sends it to the server for every selected affiliate in one
 * asynchronous call. It is shared by single- and multi-selection callers, which must pass rows of
 * the summary type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal class SetWebmasterAliasActionLogic
    {
        public void Call(IList<BLBase> selectedObjects, IServer server)
        {
            Users.Common.BLWebmaster webmaster = selectedObjects.GetFirstElement<BLWebmasterSummaryInfo>().Webmaster;

            int selectedObjectsCount = selectedObjects.Count;
            bool multyObjectMode = selectedObjectsCount > 1;
            string messageText = multyObjectMode ? string.Format(Resources.SET_ALIAS_FOR_SELECTED_WEBMASTERS, selectedObjectsCount) :
                                                   string.Format(Resources.SET_ALIAS_FOR_SELECTED_WEBMASTER, webmaster.IdentifyName);
            bool aliasIsEmpty = string.IsNullOrEmpty(webmaster.Alias);

            SetAliasDialogForm aliasForm = new SetAliasDialogForm(Resources.SET_ALIAS, messageText, multyObjectMode, aliasIsEmpty);
            aliasForm.SetEditTextMaxLength(50);
            string filledText;
            // With one row, the field shows its alias, or its identifying name when the alias is
            // null. With several rows, it shows the first non-empty alias among them, or else the
            // first row's identifying name.
            if (selectedObjectsCount == 1)
            {
                filledText = webmaster.Alias ?? webmaster.IdentifyName;
            }
            else
            {
                filledText = selectedObjects
                             .Select(o => ((BLWebmasterSummaryInfo)o).Webmaster.Alias)
                             .FirstOrDefault(a => !string.IsNullOrEmpty(a)) ?? webmaster.IdentifyName;
            }
            aliasForm.EditText = filledText;

            if (aliasForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Blank or whitespace-only input becomes null and other input is trimmed, so "  Bob "
            // is sent as "Bob". Closing the dialog other than with OK sends nothing.
            string newAlias = string.IsNullOrWhiteSpace(aliasForm.EditText) ? null : aliasForm.EditText.Trim();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_W_MASTER_ALIAS, server, new object[] { TLConverter.PrepareGUIDArray(selectedObjects), newAlias });
        }
    }
}
