using System;

namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Error raised when what the user entered cannot be sent; its message tells the user what to
    /// correct.
    /// </summary>
    [Serializable]
    public class InvalidUserInputDataException : TorsatraException
    {
        public InvalidUserInputDataException(string message) : base(message)
        {
        }
    }
}
