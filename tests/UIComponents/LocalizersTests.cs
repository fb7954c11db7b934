/*
 * Installs the client's localizers for the WinForms grid, the editors and the WPF grid, and checks
 * one English text from each. Active is process-wide, so the previous localizers are saved first
 * and put back in finally to keep them from leaking into other tests.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.XtraGrid.Localization;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.UIComponents
{
    public class LocalizersTests
    {
        /// <summary>
        /// Installed as the program does, the localizers answer the client's English texts.
        /// </summary>
        [Fact]
        public void Installed_localizers_answer_the_clients_texts()
        {
            var grid = GridLocalizer.Active;
            var editor = EditorLocalizer.Active;
            // The WPF grid's localizer is reached through the generic XtraLocalizer keyed by
            // GridControlStringId.
            var wpfGrid = DevExpress.Utils.Localization.XtraLocalizer<GridControlStringId>.Active;
            try
            {
                // The asserts then read through Active rather than through the custom objects, as
                // the grids and editors would.
                GridLocalizer.Active = new CustomGridLocalizer();
                EditorLocalizer.Active = new CustomEditorLocalizer();
                DevExpress.Utils.Localization.XtraLocalizer<GridControlStringId>.Active = new CustomGridControlLocalizer();

                Assert.Equal("Search", GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlFindButton));
                Assert.Equal("OK", EditorLocalizer.Active.GetLocalizedString(EditorStringId.Ok));
                Assert.Equal("Sort Descending", DevExpress.Utils.Localization.XtraLocalizer<GridControlStringId>.Active.GetLocalizedString(GridControlStringId.MenuColumnSortDescending));
            }
            finally
            {
                GridLocalizer.Active = grid;
                EditorLocalizer.Active = editor;
                DevExpress.Utils.Localization.XtraLocalizer<GridControlStringId>.Active = wpfGrid;
            }
        }
    }
}
