using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Object of an edit form that checks itself before it is sent; the form shows the returned
    /// messages and goes on only when there are none.
    /// </summary>
    public interface IBizObjectVerificator
    {
        ICollection<string> Verify();
    }
}
