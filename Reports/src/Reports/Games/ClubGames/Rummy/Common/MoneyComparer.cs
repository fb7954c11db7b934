using System.Collections;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common
{
	/// <summary>
	/// Sorts the amounts of a list shown in the session's formats: money of one wallet by its
	/// value, of different wallets by the wallet; anything else by its own order.
	/// </summary>
	internal class MoneyComparer : IComparer
	{
		public MoneyComparer(BLSessionData sessionData)
		{
		}

		public int Compare(object x, object y)
		{
			if (x is Money left && y is Money right)
			{
				if (Equals(left.Wallet, right.Wallet))
					return left.Value.CompareTo(right.Value);
				if (left.Wallet == null)
					return -1;
				return right.Wallet == null ? 1 : left.Wallet.CompareTo(right.Wallet);
			}
			return Comparer.Default.Compare(x, y);
		}
	}
}
