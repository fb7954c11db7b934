/*
 * A popup control holds a header label, a results grid and a footer with info text and an Add
 * button. Callers define the grid through AddColumn or AddHtmlColumn and reach the grid and popup
 * through the exposed properties. The footer panel stays visible while either the info text or the
 * Add button is shown, and each setter recomputes it from both flags. The Add button is enabled
 * only while grid rows are selected, and clicking it invokes OnAdd if one is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
  internal partial class FindObjectResultContent : UserControl
  {
    public FindObjectResultContent()
    {
      InitializeComponent();
      // Replaces the designer placeholder text and hides the header label until real text is set.
      HeaderText = string.Empty;
    }

    public DevExpress.XtraEditors.PopupContainerControl PopupControl => popupContainerControl;
    public GridView GridView => gridView;

    public string HeaderText
    {
      set
      {
        headerInfoLabelControl.Text = value;
        headerInfoLabelControl.Visible = !string.IsNullOrEmpty(value);
      }
    }

    public string InfoText
    {
      set
      {
        footerInfoLabelControl.Text = value;
        bool visible = !string.IsNullOrEmpty(value);
        infoVisible = visible;
        // With empty info text and the Add button hidden, the whole footer is hidden.
        footerPanelControl.Visible = visible || AddButtonVisible;
        footerInfoLabelControl.Visible = visible;
      }
    }

    private bool infoVisible;
    /// <summary>
    /// Starts true to match the designer, where the button is visible.
    /// </summary>
    private bool addButtonVisible = true;

    private bool InfoVisible => infoVisible;

    public bool AddButtonVisible
    {
      private get => addButtonVisible;
      set
      {
        addButtonVisible = value;
        footerPanelControl.Visible = value || InfoVisible;
        addSimpleButton.Visible = value;
      }
    }

    public Action OnAdd { get; set; }

    public GridColumn AddColumn(string fieldName, Color foreColor)
    {
      // The cell is read-only and unfocusable, and all such columns share the designer's
      // HTML-drawing text editor.
      var column = gridView.Columns.AddVisible(fieldName);
      column.AppearanceCell.ForeColor = foreColor;
      column.OptionsColumn.AllowEdit = false;
      column.OptionsColumn.AllowFocus = false;
      column.ColumnEdit = repositoryItemTextEdit;
      return column;
    }

    public GridColumn AddHtmlColumn(string fieldName)
    {
      //there is no way in DevExpress to render html in the grid without memo edit
      var column = gridView.Columns.AddVisible(fieldName);
      column.OptionsColumn.AllowEdit  = false;
      column.OptionsColumn.AllowFocus = false;

      // Each HTML column gets its own memo editor; AutoHeight works with the grid's RowAutoHeight
      // so that rows grow to fit.
      var columnEdit = new RepositoryItemMemoEdit { AutoHeight = true, AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True, Padding = new Padding(5) };
      column.ColumnEdit = columnEdit;
      column.AppearanceCell.Options.UseTextOptions      = true;
      column.AppearanceCell.TextOptions.WordWrap        = DevExpress.Utils.WordWrap.NoWrap;
      column.AppearanceCell.TextOptions.VAlignment      = DevExpress.Utils.VertAlignment.Center;
      return column;
    }

    private void gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      EnableAddButton();
    }
    private void gridView_DataSourceChanged(object sender, EventArgs e)
    {
      EnableAddButton();
    }

    private void addSimpleButton_Click(object sender, EventArgs e)
    {
      OnAdd?.Invoke();
    }

    private void EnableAddButton()
    {
      // Rechecked on each selection and data source change, so an empty grid leaves the button
      // disabled.
      addSimpleButton.Enabled = gridView.GetSelectedRows().Length > 0;
    }
  }
}
