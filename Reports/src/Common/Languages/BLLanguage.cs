using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Languages
{
    /// <summary>
    /// A language that the server's texts are written in.
    /// </summary>
    public class BLLanguage
    {
        public BLLanguage(TLanguage transport)
        {
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
            Code = transport.code;
            Name = transport.name;
        }

        public BLBaseGUID Guid { get; }

        public string Code { get; }

        public string Name { get; }

        /// <summary>
        /// How lists show the language.
        /// </summary>
        public string Desciption => Name;

        public override string ToString()
        {
            return Name;
        }
    }
}
