using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents
{
	/// <summary>
	/// What describes a file stored for a user: its name, a description and whose it is.
	/// </summary>
	public class BLStoredFile
	{
		private readonly BLUser user;

		public BLStoredFile(IServer server, string fileName, string description, BLUser user)
		{
			Server = server;
			FileName = fileName;
			Description = description;
			this.user = user;
		}

		public IServer Server { get; }

		public string FileName { get; }

		public string Description { get; }

		public TStoredFile CreateTransport()
		{
			return new TStoredFile { fileName = FileName, descr = Description, user = user.CreateTransport() };
		}
	}
}
