using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents
{
	/// <summary>
	/// The bytes of a stored or exported file, held apart from what describes the file.
	/// </summary>
	public class BLStoredFileContent
	{
		public BLStoredFileContent(byte[] content)
		{
			Content = content;
		}

		/// <summary>
		/// The content of a file that the server sends, as an answer of its own or within another.
		/// </summary>
		public BLStoredFileContent(TStoredFileContent transport, IServer server = null)
			: this(transport.content)
		{
		}

		public byte[] Content { get; }
	}
}
