using System;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory
{
	/// <summary>
	/// Marks the operation-type field of a transaction history filter: the dictionary that names
	/// the operation types, and whether the player's or the agent's groups are offered.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	internal class OperationTypeSelectorAttribute : SelectorAttribute
	{
		public OperationTypeSelectorAttribute(string dictionaryId, bool isPlayer)
		{
			DictionaryId = dictionaryId;
			IsPlayer = isPlayer;
		}

		public string DictionaryId { get; }

		public bool IsPlayer { get; }
	}
}
