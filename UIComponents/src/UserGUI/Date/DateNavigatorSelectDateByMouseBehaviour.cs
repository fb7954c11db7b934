/*
 * Lets a left click on any date cell of a DevExpress date navigator pick that date through the
 * view model. It listens to the tunnelling preview event, so it runs before the navigator handles
 * the click. It finds the cell button above the clicked element and runs the navigator's
 * ChangeDateCommand with the cell's date.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors.DateNavigator;
using DevExpress.Xpf.Editors.DateNavigator.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    public class DateNavigatorSelectDateByMouseBehaviour : Behavior<DateNavigator>
    {
        protected override void OnAttached()
        {
            AssociatedObject.PreviewMouseLeftButtonDown += OnDateNavigatorPreviewMouseDown;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewMouseLeftButtonDown -= OnDateNavigatorPreviewMouseDown;
        }

        /// <summary>
        /// The event is never marked handled, so the navigator still processes the click after the
        /// command runs.
        /// </summary>
        private static void OnDateNavigatorPreviewMouseDown(object sender, MouseButtonEventArgs args)
        {
            var dateButton = LayoutTreeHelper
                .GetVisualParents((DependencyObject) args.OriginalSource)
                .OfType<DateNavigatorCellButton>()
                .FirstOrDefault();

            // A click outside a cell button, or on a button whose DataContext is not a cell view
            // model, is ignored. Otherwise the navigator's DataContext must be a
            // BaseDateTimeViewModel, or the cast throws.
            if (dateButton?.DataContext is not DateNavigatorCalendarCellViewModel viewModel)
            {
                return;
            }

            ((BaseDateTimeViewModel) ((DateNavigator) sender).DataContext).ChangeDateCommand.Execute(viewModel.DateTime);
        }
    }
}
