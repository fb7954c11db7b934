// Stands in for DevExpress (Xpf.Core): written from the callers in this project, not the vendor's code.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>Names the visual theme of the application and of single elements.</summary>
    public static class ThemeManager
    {
        public static readonly DependencyProperty ThemeNameProperty =
            DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>Theme of every element that sets none.</summary>
        public static string ApplicationThemeName { get; set; }

        public static string ActualApplicationThemeName => ApplicationThemeName ?? "Default";

        public static string GetThemeName(DependencyObject element) => (string)element.GetValue(ThemeNameProperty);

        public static void SetThemeName(DependencyObject element, string value) => element.SetValue(ThemeNameProperty, value);
    }
}
