using System;

namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// An error that the server reports for a call, with the server's own code for it.
    /// </summary>
    [Serializable]
    public class ServerLogicException : TorsatraException
    {
        public ServerLogicException(string message, string serverErrorCode) : base(message)
        {
            ServerErrorCode = serverErrorCode;
        }

        public string ServerErrorCode { get; }
    }
}
