using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	/// <summary>
	/// The server's check of an imported CSV file: whether it was taken, and what was wrong with
	/// which of its lines when it was not.
	/// </summary>
	public class BLCsvValidationResult
	{
		public BLCsvValidationResult(TCsvValidationResult transport, IServer server)
		{
			Success = transport.success;
			Comments = (transport.comments ?? new TCsvLineComment[0])
				.Select(comment => new BLCsvLineComment(comment.line, comment.comment)).ToList();
		}

		public bool Success { get; }

		public IReadOnlyCollection<BLCsvLineComment> Comments { get; }
	}
}
