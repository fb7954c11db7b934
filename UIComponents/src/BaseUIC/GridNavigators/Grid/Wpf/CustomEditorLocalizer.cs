/*
 * Overrides the DevExpress editor localizer with a fixed table of three button texts. Every id not
 * in the table goes to the base localizer, so the rest of the editor texts are left as they were.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
    /// <summary>
    /// English texts of the WPF editors' buttons, whatever language the machine has.
    /// </summary>
    public class CustomEditorLocalizer : EditorLocalizer
    {
        private static readonly IReadOnlyDictionary<EditorStringId, string> Strings = new Dictionary<EditorStringId, string>
        {
            { EditorStringId.Ok, "OK" },
            { EditorStringId.Cancel, "Cancel" },
            { EditorStringId.Clear, "Clear" }
        };

        public override string GetLocalizedString(EditorStringId id)
        {
            // One TryGetValue does the lookup. Adding an entry to Strings overrides just that id,
            // and an id missing from the table falls through to the base.
            return Strings.TryGetValue(id, out var text) ? text : base.GetLocalizedString(id);
        }
    }
}
