using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// The text of a CSV file that the user chose to import, with the separator of its values.
    /// </summary>
    public class BLCsvImportData : ITransportable<TCsvImportData>
    {
        private readonly string content;
        private readonly string separator;

        public BLCsvImportData(string content, string separator)
        {
            this.content = content;
            this.separator = separator;
        }

        public TCsvImportData CreateTransport()
        {
            return new TCsvImportData { content = content, separator = separator };
        }
    }
}
