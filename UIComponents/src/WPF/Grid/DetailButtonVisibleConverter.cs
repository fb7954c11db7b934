/*
 * Decides whether a view model's details collection has items, for binding a detail button. It
 * returns true only when the value is a BaseViewModel whose property named DetailsPropertyName
 * holds an ICollection with Count above zero; every other case returns false.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid
{
    public class DetailButtonVisibleConverter : IValueConverter
    {
        public string DetailsPropertyName { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is BaseViewModel viewModel))
            {
                return false;
            }
            
            if (!(TypeHelper.GetPropertyValue(viewModel.GetType(), DetailsPropertyName, viewModel) is ICollection detailsCollection))
            {
                return false;
            }

            return detailsCollection.Count > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion is one-way, so a two-way binding through this converter throws.
            throw new NotImplementedException();
        }
    }
}
