/*
 * Serializable combo item pairing a wallet id with an optional pocket type and a display caption.
 * Equality and the hash code use only Pocket and Wallet, so two items that differ only in caption
 * are equal. ToString returns the caption for display.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	[Serializable]
	internal class PocketWallet
	{
		public PocketType? Pocket { get; }

		public BLBaseGUID Wallet { get; }

		public string Caption { get; }

		public PocketWallet(PocketType? pocket, BLBaseGUID wallet, string caption)
		{
			Pocket = pocket;
			Wallet = wallet;
			Caption = caption;
		}

		public override string ToString()
		{
			return Caption;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (obj is PocketWallet other)
			{
				return other.Pocket.Equals(Pocket) && other.Wallet.Equals(Wallet);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return Pocket.GetHashCode() ^ Wallet.GetHashCode();
		}
	}
}
