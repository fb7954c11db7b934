/*
 * Converts the server's verdict on a planned card activation into read-only values: several error
 * flags with an overall valid flag, the count and cost of inactive cards, the owner and that
 * owner's balance, and one check result per requested range. The money arrays are reduced to their
 * first element, and the money fields stay null when an array is missing or empty.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using System.Collections.Generic;

	internal class BLPrepaidCardsActivationCheckResult
	{
		private readonly Money inactiveCost;

		private readonly int inactiveCount;

		private readonly bool invalidStatusError;

		private readonly bool multipleOwnersError;

		private readonly bool noCardsError;

		private readonly BLUser owner;

		private readonly Money ownerBalance;

		private readonly List<BLPrepaidCardsRangeCheckResult> rangeCheckResults;

		private readonly bool tooManyCardsError;

		private readonly bool valid;

		protected BLPrepaidCardsActivationCheckResult(TPrepaidCardsActivationCheckResult result, IServer server)
		{
			// Only element 0 is used; an array of two amounts keeps the first and drops the
			// second.
			if (result.inactiveCost != null && result.inactiveCost.Length != 0)
			{
				this.inactiveCost = TLConverter.GetMoney(result.inactiveCost[0], false);
			}
			this.inactiveCount = result.inactiveCount;
			this.invalidStatusError = result.invalidStatusError;
			this.multipleOwnersError = result.multipleOwnersError;
			this.noCardsError = result.noCardsError;
			// Converted through TLConverter.GetUser; Owner may be null if the conversion yields no
			// user.
			this.owner = TLConverter.GetUser(result.owner, server);
			// Same rule as the inactive cost: a missing or empty balance array leaves ownerBalance
			// null.
			if (result.ownerBalance != null && result.ownerBalance.Length != 0)
			{
				this.ownerBalance = TLConverter.GetMoney(result.ownerBalance[0], false);
			}
			// The reply must carry a rangeCheckResults array, even an empty one; its length
			// presizes the list, and its order is kept.
			this.rangeCheckResults = new List<BLPrepaidCardsRangeCheckResult>(result.rangeCheckResults.Length);
			foreach (TPrepaidCardsRangeCheckResult rangeCheckResult in result.rangeCheckResults)
			{
				this.rangeCheckResults.Add(new BLPrepaidCardsRangeCheckResult(rangeCheckResult));
			}
			this.tooManyCardsError = result.tooManyCardsError;
			this.valid = result.valid;
		}

		public Money InactiveCost
		{
			get
			{
				return this.inactiveCost;
			}
		}

		public int InactiveCount
		{
			get
			{
				return this.inactiveCount;
			}
		}

		public bool InvalidStatusError
		{
			get
			{
				return this.invalidStatusError;
			}
		}

		public bool MultipleOwnersError
		{
			get
			{
				return this.multipleOwnersError;
			}
		}

		public bool NoCardsError
		{
			get
			{
				return this.noCardsError;
			}
		}

		public BLUser Owner
		{
			get
			{
				return this.owner;
			}
		}

		public Money OwnerBalance
		{
			get
			{
				return this.ownerBalance;
			}
		}

		public IEnumerable<BLPrepaidCardsRangeCheckResult> RangeCheckResults
		{
			get
			{
				// Callers get a read-only view, so they cannot change the stored results, unlike
				// the assignment check result, which exposes its list directly.
				return this.rangeCheckResults.AsReadOnly();
			}
		}

		public bool TooManyCardsError
		{
			get
			{
				return this.tooManyCardsError;
			}
		}

		public bool Valid
		{
			get
			{
				return this.valid;
			}
		}
	}
}
