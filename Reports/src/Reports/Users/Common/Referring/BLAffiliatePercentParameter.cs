/*
 * Wraps a percent parameter of a revenue program. The percent becomes an editable decimal Value,
 * and CreateTransport sends it back with the original guid, program name and parameter name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
	/// <summary>
	/// A percent parameter of a revenue program; sent back with the percent the user set.
	/// </summary>
	internal class BLAffiliatePercentParameter : IAffiliatePercentParameter, ITransportable<TAffiliatePercentParameter>
	{
		private readonly TAffiliatePercentParameter transport;

		public BLAffiliatePercentParameter(TAffiliatePercentParameter transport, IServer server)
		{
			this.transport = transport;
			Value = TLConverterBase.GetDecimal(transport.percent);
		}

		public string ProgramName => transport.programName;

		/// <summary>
		/// The ", %" suffix marks the unit in the label, just as the money parameter appends its
		/// currency code.
		/// </summary>
		public string Parameter => transport.parameterName + ", %";

		public decimal Value { get; set; }

		public TAffiliatePercentParameter CreateTransport()
		{
			return new TAffiliatePercentParameter
			{
				guid = transport.guid, programName = transport.programName, parameterName = transport.parameterName,
				percent = TLConverterBase.PrepareDecimal(Value)
			};
		}
	}
}
