using System.Collections.Generic;

using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	/// <summary>
	/// Contains information about levels.
	/// </summary>
	internal sealed class LevelsInfo
	{
		/// <summary>
		/// Initializes new instance of the class.
		/// </summary>
		/// <param name="levels">The level's names collection. E.g. first, second, first, first]</param>
		public LevelsInfo(ICollection<string> levels)
		{
			//there is only one level
			if (levels.Count == 1)
			{
				// A single entry is shown as is, without a count.
				Info = CollectionUtils.GetFirstElement(levels);
				return;
			}

			//there are many different levels - create info string
			IDictionary<string, int> levelState = new Dictionary<string, int>();
			foreach (string? item in levels)
			{
				// Null names are skipped, so a collection of only nulls leaves Info null.
				if (item != null)
					if (levelState.ContainsKey(item))
						levelState[item]++;
					else
						levelState.Add(item, 1);
			}

			// An empty collection also ends here with Info null.
			if (!CollectionUtils.IsEmpty(levelState))
			{
				ICollection<string> display = new List<string>();
				foreach (KeyValuePair<string, int> item in levelState)
					display.Add($"{item.Key} - {item.Value}");

				// One line per distinct level in dictionary order, e.g. "first - 3\nsecond - 1".
				Info = display.GetSeparatedString("\n");
			}
		}

		/// <summary>
		/// Gets the level information.
		/// </summary>
		public string? Info { get; }
	}
}
