/*
 * Builds the list of template states for a multi-select from the faces of the server, and turns
 * the user's choice back into a TemplateStatesSelection. The constructor uses the same string as
 * both id and caption. GetTemplateStatesSelection recovers the meaning of each selected id by
 * matching those strings against the constants and the face prefix, so the constants must stay in
 * step with both methods.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.Filtering
{
    /// <summary>
    /// Multi-select of template states: enabled, disabled, and enabled on each face of the server;
    /// none selected means every state.
    /// </summary>
    internal class TemplateStatesSelector : BaseMultiSelector<string, string>
    {
        private const string ENABLED = "Enabled";
        private const string DISABLED = "Disabled";
        private const string FACE_PREFIX = "Enabled on ";

        public TemplateStatesSelector(SelectorParameters parameters)
        {
            // The selected ids are these display texts, which is why the selection is parsed back
            // by string comparison.
            var states = new Dictionary<string, string> { { ENABLED, ENABLED }, { DISABLED, DISABLED } };
            foreach (string face in SessionDataCache.Instance[parameters.Server].FacesDictionary.Keys)
            {
                states.Add(FACE_PREFIX + face, FACE_PREFIX + face);
            }
            Init(states);
        }

        private TemplateStatesSelector(TemplateStatesSelector selector) : base(selector)
        {
        }

        public TemplateStatesSelection GetTemplateStatesSelection()
        {
            IReadOnlyList<string> selected = GetSelectedIds();
            // An empty selection becomes enabled and disabled both true with no faces, which is
            // the "every state" case.
            if (!selected.Any())
            {
                return new TemplateStatesSelection(true, true, new string[0]);
            }
            // Strips the prefix back off. For example, "Enabled on Main" gives the face "Main".
            // Plain "Enabled" does not start with the longer prefix, so it is never taken for a
            // face.
            List<string> faces = selected.Where(state => state.StartsWith(FACE_PREFIX))
                .Select(state => state.Substring(FACE_PREFIX.Length)).ToList();
            return new TemplateStatesSelection(selected.Contains(ENABLED), selected.Contains(DISABLED), faces);
        }

        public override object Clone()
        {
            return new TemplateStatesSelector(this);
        }
    }
}
