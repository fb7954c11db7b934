/*
 * Represents one prepaid card row in a report, built from a TPrepaidCard transport record. The
 * constructor converts dates, users, money and status once; the creator and activator are kept as
 * users and wrapped in explorer links on each read, while the owner link is built only once.
 * Attributes give each property its caption, category and format. GetOrderProperties sets the
 * column order, and DefaultExplorer names OwnerLogin.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
	using Com.Torsatra.ServiceManager.Reports.Registrators;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using System;

	[ClassVersion("1.11")]
	internal class BLPrepaidCard : BLReportBase
	{
		private readonly string activationCode;

		private readonly DateTime activationDate;

		private readonly BLUser activator;

		private readonly string cardNumber;

		private readonly DateTime creationDate;

		private readonly BLUser creator;

		private readonly Money nominalPrice;

		private readonly TypesSelector status;

		private readonly DateTime expirationDate;

		private readonly UserExplorerLink ownerLogin;

		private readonly DateTime assignDate;

		/// <summary>
		/// The base class receives the transport and server first; the fields below are then filled
		/// from the same transport.
		/// </summary>
		protected BLPrepaidCard(TPrepaidCard transport, IServer server) : base(transport, server)
		{
			this.activationCode = transport.activationCode;
			this.activationDate = TLConverterBase.GetDateTime(transport.activationDate);
			this.activator = TLConverter.GetUser(transport.activator, server);
			this.cardNumber = transport.cardNumber;
			this.creationDate = TLConverterBase.GetDateTime(transport.creationDate);
			this.creator = TLConverter.GetUser(transport.creator, server);
			this.nominalPrice = TLConverter.GetMoney(transport.nominalPrice, false);
			// Status is resolved against the DYID_PREPAID_CARD_STATUS dictionary, the same
			// dictionary the list filter uses for its status selector.
			this.status = TLConverter.GetTypesSelector("DYID_PREPAID_CARD_STATUS", server, transport.status);
			this.expirationDate = TLConverterBase.GetDateTime(transport.expirationDate);
            // The owner link is created once here with its second argument fixed to true, unlike
            // the creator and activator links, which are rebuilt on every read.
            BLUser blUser = TLConverter.GetUser(transport.owner, server);
			// If the card has no owner, ownerLogin stays null and OwnerLogin returns null.
			if (blUser != null)
			{
				this.ownerLogin = new UserExplorerLink(blUser, true);
			}
			this.assignDate = TLConverterBase.GetDateTime(transport.assignDate);
		}

		/// <summary>
		/// Leaves every field at its type default.
		/// </summary>
		protected BLPrepaidCard()
		{
		}

		[CommonCategory]
		[DisplayText("PIN code")]
		public string ActivationCode
		{
			get
			{
				return this.activationCode;
			}
		}

		[CommonCategory]
		[DisplayText("Utilization/Cancelation date")]
		[DisplayFormatString("G")]
		public DateTime ActivationDate
		{
			get
			{
				return this.activationDate;
			}
		}

		[CommonCategory]
		[DisplayText("Utilized/Canceled by")]
		[ShowLinkButton]
		public UserExplorerLink ActivatorLogin
		{
			get
			{
				// A card with no activator yields null rather than a link.
				if (this.activator == null)
				{
					return null;
				}
				// The second argument is true when the activator is an agent or a player;
				// CreatorLogin passes only IsAgent.
				return new UserExplorerLink(this.activator, this.activator.IsAgent || this.activator.IsPlayer);
			}
		}

		[CommonCategory]
		[DisplayText("Expiration date")]
		[DisplayFormatString("G")]
		public DateTime ExpirationDate
		{
			get
			{
				return this.expirationDate;
			}
		}

		[CommonCategory]
		[DisplayText("Card number")]
		public string CardNumber
		{
			get
			{
				return this.cardNumber;
			}
		}

		[CommonCategory]
		[DisplayText("Creation date")]
		[DisplayFormatString("G")]
		public DateTime CreationDate
		{
			get
			{
				return this.creationDate;
			}
		}

		[CommonCategory]
		[DisplayText("Creator")]
		public UserExplorerLink CreatorLogin
		{
			get
			{
				if (this.creator == null)
				{
					return null;
				}
				// Only agent creators get true as the second argument; players do not.
				return new UserExplorerLink(this.creator, this.creator.IsAgent);
			}
		}

		[CommonCategory]
		[DisplayText("Nominal price")]
		[EditMaskString(EditMaskKeys.Money)]
		public Money NominalPrice
		{
			get
			{
				return this.nominalPrice;
			}
		}

		[DisplayText("Status")]
		[CommonCategory]
		public TypesSelector Status
		{
			get
			{
				return this.status;
			}
		}

		/// <summary>
		/// Tied to the AGENTS feature key, unlike the other properties here.
		/// </summary>
		[Feature(new FeatureKeys[]
		{
			FeatureKeys.AGENTS
		})]
		[CommonCategory]
		[ShowLinkButton]
		[DisplayText("Owner")]
		public UserExplorerLink OwnerLogin
		{
			get
			{
				return this.ownerLogin;
			}
		}

		[DisplayText("Assign date")]
		[CommonCategory]
		public DateTime AssignDate
		{
			get
			{
				return this.assignDate;
			}
		}

		public override string GetCaption()
		{
			return "Prepaid Card";
		}

		/// <summary>
		/// Returns a property name, so it has to match the OwnerLogin property exactly.
		/// </summary>
		public override string DefaultExplorer
		{
			get
			{
				return "OwnerLogin";
			}
		}

		/// <summary>
		/// Each string is the name of a property of this class, in column order; renaming a
		/// property means updating this list, or the name will no longer match.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				"CreatorLogin",
				"CreationDate",
				"CardNumber",
				"ActivationCode",
				"NominalPrice",
				"Status",
				"OwnerLogin",
				"AssignDate",
				"ExpirationDate",
				"ActivatorLogin",
				"ActivationDate"
			};
		}
	}
}
