using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions
{
	/// <summary>
	/// Conditions control.
	/// </summary>
	internal interface IConditionsControl
	{
		/// <summary>
		/// Gets value indicating filter criteria is empty.
		/// </summary>
		bool IsEmpty { get; }

		/// <summary>
		/// Gets or sets filter criteria.
		/// </summary>
		CriteriaOperator FilterCriteria { get; set; }

		/// <summary>
		/// Gets filter column clause class.
		/// </summary>
		FilterColumnClauseClass GetFilterColumnClauseClass(string columnName);

		/// <summary>
		/// Gets rule column value.
		/// </summary>
		ICallArgument GetRuleColumnValue(string columnName, string value);

		/// <summary>
		/// Gets control column values.
		/// </summary>
		List<object> GetControlColumnValues(string columnName, IEnumerable<ICallArgument> values, List<string> errors);

		/// <summary>
		/// Update filtering criteria.
		/// </summary>
		void Update();
	}
}
