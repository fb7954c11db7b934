using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents
{
	/// <summary>
	/// A document to be stored for a user: the file's description and its content.
	/// </summary>
	public class BLStoredDocument
	{
		public BLStoredFileContent FileContent { get; set; }

		public BLStoredFile StoredFile { get; set; }

		/// <summary>
		/// What keeps the document from being stored: no file read.
		/// </summary>
		public ICollection<string> Verify()
		{
			var errors = new List<string>();
			if (FileContent?.Content == null || string.IsNullOrEmpty(StoredFile?.FileName))
				errors.Add("Choose the file of the document.");
			return errors;
		}

		public TStoredDocument CreateTransport()
		{
			return new TStoredDocument
			{
				fileContent = new TStoredFileContent { content = FileContent.Content },
				storedFile = StoredFile.CreateTransport()
			};
		}
	}
}
