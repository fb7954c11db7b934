/*
 * Converts the server's verdict on a planned card assignment into read-only values: the active and
 * inactive card counts, the inactive cost, the number of owners, several error flags with an
 * overall valid flag, and one check result per requested range. Only the first inactive-cost entry
 * is kept. Unlike the activation check, it carries an owner count instead of a single owner and
 * balance.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using Com.Torsatra.ServiceManager.Utils;
	using System.Collections.Generic;

	internal class BLPrepaidCardsAssignmentCheckResult
	{
		private readonly int activeCount;

		private readonly Money inactiveCost;

		private readonly int inactiveCount;

		private readonly bool invalidStatusError;

		private readonly bool noCardsError;

		private readonly int ownersCount;

		private readonly List<BLPrepaidCardsRangeCheckResult> rangeCheckResults;

		private readonly bool tooManyCardsError;

		private readonly bool valid;

		protected BLPrepaidCardsAssignmentCheckResult(TPrepaidCardsAssignmentCheckResult result, IServer server)
		{
			this.activeCount = result.activeCount;
			// Only the first money entry is taken; when the array is empty, inactiveCost stays
			// null.
			if (!CollectionUtils.IsEmpty<TMoney>(result.inactiveCost))
			{
				this.inactiveCost = TLConverter.GetMoney(result.inactiveCost[0], false);
			}
			this.inactiveCount = result.inactiveCount;
			this.invalidStatusError = result.invalidStatusError;
			this.noCardsError = result.noCardsError;
			// The reply must include a rangeCheckResults array, even an empty one; each entry is
			// wrapped in order.
			this.rangeCheckResults = new List<BLPrepaidCardsRangeCheckResult>(result.rangeCheckResults.Length);
			foreach (TPrepaidCardsRangeCheckResult rangeCheckResult in result.rangeCheckResults)
			{
				this.rangeCheckResults.Add(new BLPrepaidCardsRangeCheckResult(rangeCheckResult));
			}
			this.tooManyCardsError = result.tooManyCardsError;
			this.valid = result.valid;
			// Read last, but independent of the other fields, so the order does not matter.
			this.ownersCount = result.ownersCount;
		}

		public int ActiveCount
		{
			get
			{
				return this.activeCount;
			}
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

		public bool NoCardsError
		{
			get
			{
				return this.noCardsError;
			}
		}

		public int OwnersCount
		{
			get
			{
				return this.ownersCount;
			}
		}

		/// <summary>
		/// Returns the stored list itself, so a caller that changes it changes what this object
		/// reports later.
		/// </summary>
		public List<BLPrepaidCardsRangeCheckResult> RangeCheckResults
		{
			get
			{
				return this.rangeCheckResults;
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
