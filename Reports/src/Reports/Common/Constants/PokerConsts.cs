/*
 * Poker activity period bounds as times of day, from 00:00 up to 23:59 of the same day.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
	internal static class PokerConsts
	{
		public static readonly TimeSpan ACTIVITY_PERIOD_FROM = new TimeSpan(0, 0, 0);

		public static readonly TimeSpan ACTIVITY_PERIOD_TO = new TimeSpan(23, 59, 0);
	}
}
