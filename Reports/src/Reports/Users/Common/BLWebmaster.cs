/*
 * Represents an editable affiliate built from a TWebmaster transport and converted back into one
 * when saved. IdentifyName reads and writes the same account field as Account, so changing either
 * changes both.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLWebmaster : BLBaseEditable<TWebmaster>
	{
		private readonly BLBaseGUID affiliateWallet = null!;
		private string account = null!;
		private string? fullName;
		private string? alias;
		private BLBaseGUID status = null!;

		public BLWebmaster(IServer server) : base(server)
		{
		}

		public BLWebmaster(TWebmaster master, IServer server) : base(master, server)
		{
			account = master.account!;
			fullName = master.fullName;
			alias = master.alias;
			status = TLConverterBase.GetBaseGUID(master.status);
			// The affiliate wallet is only read from the transport; ConverToTransport does not
			// write it back and it has no setter.
			affiliateWallet = TLConverterBase.GetBaseGUID(master.affiliateWallet);
		}

		public string Account
		{
			get => account;
			set => account = value;
		}

		public string? FullName
		{
			get => fullName;
			set => fullName = value;
		}

		public string? Alias
		{
			get => alias;
			set => alias = value;
		}

		public string IdentifyName
		{
			get => account ;
			set => account = value;
		}

		public BLBaseGUID Status
		{
			get => status;
			set => status = value;
		}

		public BLBaseGUID AffiliateWallet => affiliateWallet;

		protected override TWebmaster ConverToTransport() => new TWebmaster
		{
			account = account,
			fullName = fullName,
			alias = alias,
			status = TLConverter.PrepareGuid(status),
		};

		/// <summary>
		/// Example: account w1 gives the caption Affiliate w1.
		/// </summary>
		public override string GetCaption()
			=> "Affiliate " + Account;
	}
}
