/*
 * Adds fraud and position criteria to the poker hand filter for player-hand reports. InitFilter
 * lets the base fill the shared transport fields first. It then attaches a fraud sub-filter built
 * from the CAPTCHA, third-party soft and banned selectors, plus the chosen player positions. The
 * attributes on the private selector fields name the dictionary or the Yes/No labels each selector
 * offers.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
	[ClassVersion("1.6"), Serializable, Paging]
	internal class BLPlayerPokerHandFilter : BLPokerHandFilter
	{
		[DictionarySelector("DYID_CAPTCHA_RESULT")]
		private ListSelector captchaResult;
		[BooleanSelector("Yes", "No")]
		private BooleanSelector wasBanned;
		[DictionarySelector("DYID_PLAYER_POSITION", false)]
		private ListSelector playerPosition;

		#region Instantiation

		protected BLPlayerPokerHandFilter(IServer server)
			: base(server)
		{
		}

		protected BLPlayerPokerHandFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPlayerPokerHandFilter()
		{
		}

		#endregion Instantiation

		#region Protected Methods

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The base casts the same transport object and fills the period, numbers, ids,
			// attributes and masks. This override only adds fields to that object, so its return
			// value is not needed.
			base.InitFilter(baseFilter);
			// Succeeds when the transport comes from the base GetTransport, which creates a
			// TPokerHandFilter. Any other TBaseFilter throws InvalidCastException here.
			TPokerHandFilter filter = (TPokerHandFilter)baseFilter;

			// A new fraud sub-filter is assigned on each call, whatever was selected, and replaces
			// any sub-filter set earlier.
			filter.fraudFilter = new TFraudFilter
			{
				captchaResults = CaptchaResult.PrepareGUIDArray(),
				thirdPartySoft = ThirdPartySoft.PrepareGUIDArray(),
				banned = WasBanned.Selected
			};
			filter.playerPositions = PlayerPosition.PrepareGUIDArray();

			return filter;
		}

		#endregion Protected Methods

		#region Properties

		[FilterCategory, DisplayText("CAPTCHA")]
		public ListSelector CaptchaResult
		{
			get
			{
				return captchaResult;
			}

			set
			{
				captchaResult = value;
			}
		}

		/// <summary>
		/// Unlike the other selectors, it has no attributed backing field, but InitFilter reads it
		/// the same way.
		/// </summary>
		[FilterCategory, DisplayText("3rd-party soft")]
		public Reports.Common.Filters.ThirdPartySoftSelector ThirdPartySoft { get; set; }

		[FilterCategory, DisplayText("Was banned")]
		public BooleanSelector WasBanned
		{
			get
			{
				return wasBanned;
			}

			set
			{
				wasBanned = value;
			}
		}

		[FilterCategory, DisplayText("Position")]
		public ListSelector PlayerPosition
		{
			get
			{
				return playerPosition;
			}

			set
			{
				playerPosition = value;
			}
		}

		#endregion Properties

		/// <summary>
		/// StartDate here and DatePeriod in the base order both edit the same date range field.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDate",
				"NicknameMask",
				"LoginMask",
				"Numbers",
				"Attributes",
				"PlayerPosition",
				"CaptchaResult",
				"ThirdPartySoft",
				"WasBanned",
			};
		}
	}
}
