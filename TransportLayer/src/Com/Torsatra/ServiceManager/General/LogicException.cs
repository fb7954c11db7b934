using System;

namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// A case that the program's logic does not handle, such as an unknown type or kind of object.
    /// </summary>
    [Serializable]
    public class LogicException : TorsatraException
    {
        public LogicException(string message) : base(message)
        {
        }
    }
}
