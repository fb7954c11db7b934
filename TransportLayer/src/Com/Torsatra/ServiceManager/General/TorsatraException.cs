using System;

namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Error raised by the program's own code, as opposed to one from the runtime or a library.
    /// </summary>
    [Serializable]
    public class TorsatraException : Exception
    {
        public TorsatraException(string message) : base(message)
        {
        }

        public TorsatraException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
