/*
 * Maps five PlayerHandAttributeType values to the GUIDs held in the matching fields of the
 * supplied id set. It then hands that dictionary to the GuidEnumConverter base, so the
 * enum-to-GUID pairs come from server constants rather than being fixed in code.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.HandAttribute
{
	using BizLogic;
	using System.Collections.Generic;

	internal class PlayerHandAttributeTypeEnumConverter : GuidEnumConverter<PlayerHandAttributeType>
	{
		public PlayerHandAttributeTypeEnumConverter(Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.PlayerHandAttributeTypeIds playerHandAttributeType)
			: base(new Dictionary<PlayerHandAttributeType, BLBaseGUID>
			{
				{ PlayerHandAttributeType.Pbl, playerHandAttributeType.Pbl },
				{ PlayerHandAttributeType.Fr, playerHandAttributeType.Fr },
				{ PlayerHandAttributeType.Fe, playerHandAttributeType.Fe },
				{ PlayerHandAttributeType.Fsh, playerHandAttributeType.Fsh },
				{ PlayerHandAttributeType.NewPlayer, playerHandAttributeType.NewPlayer },
			})
		{
		}
	}
}
