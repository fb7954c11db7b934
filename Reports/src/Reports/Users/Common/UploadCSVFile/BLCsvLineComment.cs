namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	/// <summary>
	/// What was wrong with one line of an imported CSV file.
	/// </summary>
	public class BLCsvLineComment
	{
		public BLCsvLineComment(int line, string comment)
		{
			Line = line;
			Comment = comment;
		}

		public int Line { get; }

		public string Comment { get; }
	}
}
