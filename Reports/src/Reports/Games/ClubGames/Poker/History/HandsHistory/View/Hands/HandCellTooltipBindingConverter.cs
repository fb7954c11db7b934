/*
 * A WPF value converter that passes a HandViewModel through only when its tooltip has at least one
 * item. It returns null for any other value and for a hand with a null or empty tooltip. Binding
 * back is not supported and throws.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands
{
	internal class HandCellTooltipBindingConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is HandViewModel hand)
			{
				if (hand.Tooltip?.Items.Count > 0)
				{
					return value;
				}
			}

			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
