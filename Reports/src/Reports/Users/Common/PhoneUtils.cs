/*
 * Normalizes a phone number before it goes to the transport layer: it removes every character that
 * is not a digit and restores a leading plus sign. Null or empty input gives null.
 */
using System;
using System.Text.RegularExpressions;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal static class PhoneUtils
	{
		public static string? CleanPhoneNumber(string? phoneNumber, IServer server)
		{
			if (string.IsNullOrEmpty(phoneNumber))
				return null;

			// Cleaning phone number with data encryption on is not supported so pass as is
			if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.DATA_ENCRYPTION), server))
				return TLConverter.PrepareString(phoneNumber);

			// Example: +1 (234) 567-89 becomes 123456789 here and +123456789 after the plus check,
			// which reads the untouched input.
			var cleanedPhoneNumber = Regex.Replace(phoneNumber, "[^0-9]", String.Empty);

			// DC-859
			if (phoneNumber.StartsWith("+"))
			{
				cleanedPhoneNumber = "+" + cleanedPhoneNumber;
			}

			return TLConverter.PrepareString(cleanedPhoneNumber);

		}
	}
}
