/*
 * Wraps a DevExpress grid with toolbar commands. When the control loads, it finds the GridControl
 * inside GridControlContent and builds paste-from-clipboard and export commands bound to it.
 * Routed command handlers declared for the XAML forward to those command objects. The commands
 * therefore exist only after Loaded; before that, the handlers would hit null fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Grid;


namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ToolbarGrid
{
  /// <summary>
  /// Interaction logic for ToolbarGridView.xaml
  /// </summary>
  public partial class ToolbarGridView : UserControl
  {
    public static readonly DependencyProperty GridControlProperty = DependencyProperty.Register(nameof(GridControl), typeof(GridControl), typeof(ToolbarGridView));
    public static readonly DependencyProperty CopyBarItemCaptionProperty = DependencyProperty.Register(nameof(CopyBarItemCaption), typeof(string), typeof(ToolbarGridView));

    /// <summary>
    /// Found in the visual content, separate from the GridControl dependency property, which this
    /// code never reads.
    /// </summary>
    private GridControl gridControl;
    private ExportToXlsCommand exportToXlsCommand;
    private PasteFromClipboardCommand pasteFromClipboardCommand;

    /// <summary>
    /// Creates <see cref="ToolbarGridView"/>
    /// </summary>
    public ToolbarGridView()
    {
      InitializeComponent();
      // WPF can raise Loaded again after the control is re-added to the tree, and each time the
      // grid lookup and commands are rebuilt.
      Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
      // Takes whatever GridControl the layout search finds in the hosted content; if none is
      // found, the commands receive null.
      gridControl = LayoutHelper.FindElementByType<GridControl>(GridControlContent);
      pasteFromClipboardCommand = new PasteFromClipboardCommand(gridControl, new DialogService());
      exportToXlsCommand = new ExportToXlsCommand(gridControl);
    }

    public GridControl GridControl
    {
      get => (GridControl)GetValue(GridControlProperty);
      set => SetValue(GridControlProperty, value);
    }

    public string CopyBarItemCaption
    {
      get => (string)GetValue(CopyBarItemCaptionProperty);
      set => SetValue(CopyBarItemCaptionProperty, value);
    }

    private void OnPasteFromClipboardCommandExecuted(object sender, ExecutedRoutedEventArgs e)
    {
      pasteFromClipboardCommand.Execute();
    }

    private void OnExportCommandExecuted(object sender, ExecutedRoutedEventArgs e)
    {
      exportToXlsCommand.Execute();
    }

    private void OnExportCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // WPF queries this to enable or disable the export binding.
      e.CanExecute = exportToXlsCommand.CanExecute();
    }
  }
}
