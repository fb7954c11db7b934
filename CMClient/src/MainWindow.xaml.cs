using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;

namespace Com.Torsatra.ServiceManager.CMClient
{
    /// <summary>
    /// The main window: the explorers on the left (the Server Explorer first), the open reports as
    /// tabs on the right; a report's actions are in its grid's context menu, a double click on a
    /// row runs the default one, a click on a link cell opens the explorer that the link names.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly MainViewModel viewModel;

        public MainWindow(MainViewModel viewModel)
        {
            InitializeComponent();
            this.viewModel = viewModel;
            DataContext = viewModel;
            viewModel.CloseRequested += (sender, args) => Close();
            PreferenceManager preferences = PreferenceManager.Instance;
            Width = double.Parse(preferences.GetPreference("MainWindow.Width", "1200"), CultureInfo.InvariantCulture);
            Height = double.Parse(preferences.GetPreference("MainWindow.Height", "800"), CultureInfo.InvariantCulture);
            WindowState = (WindowState)Enum.Parse(typeof(WindowState), preferences.GetPreference("MainWindow.State", "Normal"));
        }

        public bool RestartOnExit => viewModel.RestartOnExit;

        /// <summary>
        /// The window's size is kept among the preferences, which are saved when the program ends.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e.Cancel || RestoreBounds.IsEmpty)
                return;
            PreferenceManager preferences = PreferenceManager.Instance;
            preferences.SetPreference("MainWindow.State", (WindowState == WindowState.Minimized ? WindowState.Normal : WindowState).ToString());
            preferences.SetPreference("MainWindow.Width", RestoreBounds.Width.ToString(CultureInfo.InvariantCulture));
            preferences.SetPreference("MainWindow.Height", RestoreBounds.Height.ToString(CultureInfo.InvariantCulture));
        }

        private void OnTreeDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (((TreeView)sender).SelectedItem is ExplorerTreeNode node && viewModel.OpenReportCommand.CanExecute(node))
                viewModel.OpenReportCommand.Execute(node);
        }

        /// <summary>
        /// Shows the report's rows, again each time they are reloaded, while the grid is shown.
        /// </summary>
        private void OnReportGridLoaded(object sender, RoutedEventArgs e)
        {
            var grid = (DataGrid)sender;
            if (!(grid.DataContext is ReportContext report))
                return;
            if (grid.Columns.Count == 0)
                foreach (ReportProperty column in report.Columns.Where(column => column.Visible))
                    grid.Columns.Add(CreateColumn(column));
            EventHandler showRows = (s, args) => grid.Dispatcher.Invoke(() =>
            {
                grid.ItemsSource = null;
                grid.ItemsSource = report.Rows;
            });
            grid.Tag = showRows;
            report.RowsChanged += showRows;
            showRows(report, EventArgs.Empty);
        }

        /// <summary>
        /// A text column; an image (ImageData) is drawn as its picture, a sparkline as a line of its values.
        /// </summary>
        private static DataGridColumn CreateColumn(ReportProperty column)
        {
            var binding = new Binding { Converter = new CellConverter(column) };
            bool image = column.Property.PropertyType == typeof(ImageData);
            DataGridColumn gridColumn = new DataGridTextColumn { Binding = binding };
            if (image || column.Descriptor?.View.HasFlag(PropertyView.Sparkline) == true)
            {
                var cell = new FrameworkElementFactory(image ? typeof(Image) : typeof(Polyline));
                cell.SetBinding(image ? Image.SourceProperty : Polyline.PointsProperty, binding);
                cell.SetValue(HeightProperty, image ? 32.0 : 20.0);
                if (!image)
                {
                    cell.SetValue(WidthProperty, 80.0);
                    cell.SetValue(Shape.StretchProperty, Stretch.Fill);
                    cell.SetValue(Shape.StrokeProperty, Brushes.SteelBlue);
                }
                gridColumn = new DataGridTemplateColumn { CellTemplate = new DataTemplate { VisualTree = cell } };
            }
            gridColumn.Header = column.Caption;
            gridColumn.SortMemberPath = column.Name;
            gridColumn.CanUserSort = column.AllowSort;
            return gridColumn;
        }

        private void OnReportGridUnloaded(object sender, RoutedEventArgs e)
        {
            var grid = (DataGrid)sender;
            if (grid.DataContext is ReportContext report && grid.Tag is EventHandler showRows)
                report.RowsChanged -= showRows;
        }

        private void OnReportSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var grid = (DataGrid)sender;
            (grid.DataContext as ReportContext)?.Select(grid.SelectedItems.OfType<BLBase>());
        }

        /// <summary>
        /// A click on a link cell opens the explorer that the link names, for its object.
        /// </summary>
        private void OnReportCellClick(object sender, MouseButtonEventArgs e)
        {
            var grid = (DataGrid)sender;
            DataGridCellInfo cell = grid.CurrentCell;
            if (!(grid.DataContext is ReportContext report) || cell.Item == null || cell.Column == null)
                return;
            ReportProperty column = report.Columns.FirstOrDefault(property => property.Name == cell.Column.SortMemberPath);
            if (column != null)
                Run(() => report.OpenLink(column.GetValue(cell.Item)));
        }

        private void OnReportDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Run(() => ((sender as FrameworkElement)?.DataContext as ReportContext)?.RunDefaultAction());
        }

        private void OnReportContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var grid = (DataGrid)sender;
            if (grid.DataContext is ReportContext report)
                e.Handled = !FillActions(grid.ContextMenu, report.GetActions(), report);
        }

        /// <summary>
        /// The explorer's own actions, on the server or on the object it is open for.
        /// </summary>
        private void OnTreeContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var tree = (TreeView)sender;
            if (tree.DataContext is ExplorerContext explorer)
                e.Handled = !FillActions(tree.ContextMenu, explorer.Descriptor.ActionTree ?? new ITreeConfigActionItem[0], explorer);
        }

        /// <summary>
        /// Puts the actions in the menu, each enabled by its state for the controller and hidden
        /// actions left out; false when the menu stays empty.
        /// </summary>
        private static bool FillActions(ContextMenu menu, IEnumerable<ITreeConfigActionItem> items, IController controller)
        {
            menu.Items.Clear();
            foreach (ITreeConfigActionItem item in items)
            {
                if (!(item is IAction action))
                {
                    menu.Items.Add(new Separator());
                    continue;
                }
                ActionState state = action.CheckActionState(new ActionArgs(controller));
                if (state == ActionState.Hidden)
                    continue;
                var menuItem = new MenuItem { Header = action.GetCaption(), IsEnabled = state == ActionState.Enabled };
                menuItem.Click += (s, args) => Run(() => action.Call(new ActionArgs(controller)));
                menu.Items.Add(menuItem);
            }
            return menu.Items.OfType<MenuItem>().Any();
        }

        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception error)
            {
                MessageHelper.ProcessError(error);
            }
        }

        /// <summary>
        /// A cell shows its row's value as the report's property descriptor formats it; an image cell
        /// the picture of its ImageData, a sparkline cell its values as points, left to right.
        /// </summary>
        private sealed class CellConverter : IValueConverter
        {
            private readonly ReportProperty column;

            public CellConverter(ReportProperty column)
            {
                this.column = column;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                object shown = value == null ? null : column.GetDisplayValue(value);
                if (targetType == typeof(ImageSource))
                    return shown is ImageData image && image.Content?.Length > 0
                        ? BitmapFrame.Create(new MemoryStream(image.Content), BitmapCreateOptions.None, BitmapCacheOption.OnLoad) : null;
                if (targetType == typeof(PointCollection))
                    return shown is IEnumerable values ? new PointCollection(values.Cast<object>().Select((point, index) => new Point(index, -System.Convert.ToDouble(point)))) : null;
                return shown;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
        }
    }
}
