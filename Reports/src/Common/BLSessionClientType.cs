/*
 * Report-side session client type whose category, identifier and name are read once from the
 * transport object and exposed through getter-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common;

public class BLSessionClientType
{
    private readonly BLBaseGUID categoryId;
    private readonly BLBaseGUID id;
    private readonly string name;

    /// <summary>
    /// These values are backed by readonly fields, so they cannot change after construction.
    /// </summary>
    public BLBaseGUID CategoryId => this.categoryId;
    public BLBaseGUID Id => this.id;
    public string Name => this.name;

    public BLSessionClientType(TSessionClientType transport)
    {
        this.categoryId = TLConverterBase.GetBaseGUID(transport.categoryId);
        this.id = TLConverterBase.GetBaseGUID(transport.id);
        this.name = transport.name;
    }
}
