/*
 * Offers the audit log operations of the server's session data as a single unnamed group, keyed by
 * operation GUID and shown by name. Operations are limited to the categories named by an
 * AuditLogOperationSelectorAttribute, or all of them when none are named. Copies go through Create
 * and CopyTo, which share the Names map. ToString shows the selected operations by name.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
	/// <summary>
	/// Several of the audit log operations of the attribute's categories chosen (all of them when
	/// it names none), offered by name; none chosen at first.
	/// </summary>
	internal class AuditLogOperationSelector : GroupedMultiSelector<BLBaseGUID, string>
	{
		/// <summary>
		/// Used only by Create. CopyTo then fills Names, so this object is not usable before that.
		/// </summary>
		private AuditLogOperationSelector()
		{
		}

		public AuditLogOperationSelector(SelectorParameters parameters)
		{
			BLSessionData sessionData = SessionDataCache.Instance[parameters.Server];
			AuditLogOperationCategory[] categories = (parameters.Attribute as AuditLogOperationSelectorAttribute)?.Categories ?? new AuditLogOperationCategory[0];
			// Each category is turned into its server id through the session constants.
			var categoryIds = categories.Select(category => sessionData.Constants.AuditLogOperationCategories.GetId(category)).ToList();
			// An empty category list keeps every operation. Otherwise, an operation stays only if
			// its category GUID is among the ids.
			List<TAuditLogOperationType> operations = sessionData.AuditLogOperationTypes
				.Where(operation => categoryIds.Count == 0 || categoryIds.Contains(TLConverterBase.GetBaseGUID(operation.category)))
				.ToList();
			// ToDictionary throws if two operations share a GUID.
			Names = operations.ToDictionary(operation => TLConverterBase.GetBaseGUID(operation.guid), operation => operation.name);
			// All ids go into one group under the empty-string key.
			Init(new Dictionary<string, IReadOnlyList<BLBaseGUID>> { { string.Empty, Names.Keys.ToList() } }, false);
		}

		public IReadOnlyDictionary<BLBaseGUID, string> Names { get; private set; }

		protected override GroupedMultiSelector<BLBaseGUID, string> Create()
		{
			return new AuditLogOperationSelector();
		}

		protected override void CopyTo(GroupedMultiSelector<BLBaseGUID, string> selector)
		{
			// After the base state is copied, the copy receives the same Names instance, so both
			// selectors share the map.
			base.CopyTo(selector);
			((AuditLogOperationSelector)selector).Names = Names;
		}

		public override string ToString()
		{
			// Selected ids are looked up in Names. For example, if operations named A and B are
			// selected, the result is "A, B", and an empty selection gives an empty string.
			return string.Join(", ", GetSelectedIds().Select(id => Names[id]));
		}
	}
}
