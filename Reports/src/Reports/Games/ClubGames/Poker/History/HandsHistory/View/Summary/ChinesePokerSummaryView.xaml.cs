/*
 * Code-behind for a view that pairs a data grid with a rich-edit control. When the grid's items
 * source changes, the table columns are refitted to their content. When the rich-edit control
 * loads, it drops its Ctrl+F shortcut, gets a transparent background and receives default
 * character and line spacing. Each later document load applies that spacing again, and the context
 * menu is emptied before it opens.
 */
#nullable enable
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Keys = System.Windows.Forms.Keys;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary
{
    /// <summary>
    /// Interaction logic for ChinesePokerSummaryView.xaml
    /// </summary>
    internal partial class ChinesePokerSummaryView
    {
        public ChinesePokerSummaryView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only a TableView can best-fit columns; for any other view type the null-conditional call
        /// does nothing.
        /// </summary>
        private void DataControlBase_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            (this.GridControl.View as TableView)?.BestFitColumns();
        }

        private void RichEditControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler is wired to a RichEditControl, so the cast assumes that sender type.
            var richEdit = (RichEditControl)sender;

            richEdit.RemoveShortcutKey(Keys.F, Keys.Control);
            richEdit.ActiveView.BackColor = Color.Transparent;
            // Spacing is set here once at control load and again in the document-loaded handler
            // below.
            SetDefaultDocumentProperties(richEdit);
        }

        private void RichEditControl_OnDocumentLoaded(object? sender, EventArgs e)
        {
            // Applies the same defaults to each newly loaded document, not just once when the
            // control loads.
            SetDefaultDocumentProperties((RichEditControl)sender!);
        }

        private static void SetDefaultDocumentProperties(RichEditControl richEditControl)
        {
            // The WPF FontStretch is turned into its OpenType stretch number, which is 1 to 9 with
            // Normal at 5.
            richEditControl.Document.DefaultCharacterProperties.Spacing = richEditControl.FontStretch.ToOpenTypeStretch();
            richEditControl.Document.DefaultParagraphProperties.LineSpacingType = ParagraphLineSpacing.Multiple;
            // Together with the Multiple type, lines are spaced at 1.75 times single spacing.
            richEditControl.Document.DefaultParagraphProperties.LineSpacingMultiplier = 1.75F;
        }

        private void RichEditControl_OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Removing every item leaves the context menu with no commands.
            e.Menu.Items.Clear();
        }
    }
}
