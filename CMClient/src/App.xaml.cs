/*
 * Sets up the WPF application object: the constructor loads the XAML resources, installs custom
 * DevExpress editor and grid localizers and changes tooltip defaults for all elements, while the
 * dispatcher handler keeps UI-thread exceptions from ending the process.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.CMClient
{
    public partial class App
    {
        public App()
        {
            InitializeComponent();

            // dx locaclization
            EditorLocalizer.Active = new CustomEditorLocalizer();
            DevExpress.Utils.Localization.XtraLocalizer<DevExpress.Xpf.Grid.GridControlStringId>.Active = new CustomGridControlLocalizer();

            //tooltip setting
			ToolTipService.ShowDurationProperty.OverrideMetadata(typeof(DependencyObject),
                new FrameworkPropertyMetadata(Int32.MaxValue));
			// Overriding metadata on the DependencyObject base applies to every element, and it
			// throws if repeated for the same type, so App must be constructed at most once per
			// process.
			ToolTipService.ShowOnDisabledProperty.OverrideMetadata(typeof(DependencyObject),new FrameworkPropertyMetadata(true));
        }

        private void App_OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true; // prevent the application from closing
            MessageHelper.ProcessError(e.Exception);
        }
    }
}
