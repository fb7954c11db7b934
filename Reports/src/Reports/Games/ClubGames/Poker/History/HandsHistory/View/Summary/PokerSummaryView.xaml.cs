/*
 * Code-behind for the poker summary view, with the same behaviour as the Chinese poker view.
 * Replacing the grid's items source refits the table columns to their content. The rich-edit
 * control loses its Ctrl+F shortcut, gets a transparent background and has its default spacing
 * applied, first when it loads and again on every document load. The context menu is cleared
 * before it appears.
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
    /// Interaction logic for PokerSummaryView.xaml
    /// </summary>
    internal partial class PokerSummaryView
    {
        public PokerSummaryView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// BestFitColumns runs only when the grid's current view is a TableView; other view types
        /// are skipped silently.
        /// </summary>
        private void DataControlBase_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            (this.GridControl.View as TableView)?.BestFitColumns();
        }
        
        private void RichEditControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The cast assumes the event is raised by a RichEditControl.
            var richEdit = (RichEditControl)sender;

            richEdit.RemoveShortcutKey(Keys.F, Keys.Control);
            richEdit.ActiveView.BackColor = Color.Transparent;
            // The document-loaded handler applies the same defaults again for each new document.
            SetDefaultDocumentProperties(richEdit);
        }

        private void RichEditControl_OnDocumentLoaded(object? sender, EventArgs e)
        {
            // Without this call, a document loaded later would not get the spacing set at control
            // load.
            SetDefaultDocumentProperties((RichEditControl)sender!);
        }

        private static void SetDefaultDocumentProperties(RichEditControl richEditControl)
        {
            // The OpenType stretch number (1 to 9, with Normal at 5) of the control's FontStretch
            // becomes the default character spacing.
            richEditControl.Document.DefaultCharacterProperties.Spacing = richEditControl.FontStretch.ToOpenTypeStretch();
            richEditControl.Document.DefaultParagraphProperties.LineSpacingType = ParagraphLineSpacing.Multiple;
            // Combined with the Multiple spacing type, each line takes 1.75 single-line heights.
            richEditControl.Document.DefaultParagraphProperties.LineSpacingMultiplier = 1.75F;
        }
        
        private void RichEditControl_OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Every item is removed, so the popup menu offers no commands.
            e.Menu.Items.Clear();
        }
    }
}
