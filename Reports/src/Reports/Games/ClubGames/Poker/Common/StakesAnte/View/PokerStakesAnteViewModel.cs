/*
 * Holds editable stakes and ante for a WPF form and validates the two stakes. Each stake setter
 * re-validates the other stake when its value actually changes. This keeps the ordering check
 * between them current whichever side is edited. Ante has no validation rules.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.View
{
	using Com.Torsatra.ServiceManager.Reports.Properties;
	using Com.Torsatra.ServiceManager.UIComponents.WPF;
	using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
	using System.Collections.Generic;

	internal class PokerStakesAnteViewModel : BaseValidateViewModel
	{
		private decimal highStake;
		public decimal HighStake
		{
			get => highStake;
			set
			{
				// Re-checking LowStake here matters because the low-versus-high error is reported
				// only on LowStake.
				if (SetPropertyValue(ref highStake, value, nameof(HighStake)))
				{
					Validate(nameof(LowStake));
				}
			}
		}

		private decimal lowStake;
		public decimal LowStake
		{
			get => lowStake;
			set
			{
				if (SetPropertyValue(ref lowStake, value, nameof(LowStake)))
				{
					Validate(nameof(HighStake));
				}
			}
		}

		private decimal ante;
		public decimal Ante
		{
			get => ante;
			set => SetPropertyValue(ref ante, value, nameof(Ante));
		}

		/// <summary>
		/// LowStake must be non-zero and not above HighStake, while HighStake must only be
		/// non-zero. For example, Low 10 with High 5 gives the ordering error on LowStake only.
		/// Equal stakes pass.
		/// </summary>
		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (propertyName == nameof(LowStake))
			{
				if (LowStake == 0)
				{
					yield return new ValidationError("Low Stake" + Resources.CANT_BE_EMPTY);
				}

				if (HighStake < LowStake)
				{
					yield return new ValidationError(Resources.LOW_STAKE_MUST_BE_LESS_HIGH_STAKE);
				}
			}

			if (propertyName == nameof(HighStake) && HighStake == 0)
			{
				yield return new ValidationError("High Stake" + Resources.CANT_BE_EMPTY);
			}
		}
	}
}
