using System;
using System.IO;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public static class FileHelper
    {
        /// <summary>
        /// Null when the file can be opened for writing; otherwise why it cannot (held open by
        /// another program, read-only, denied).
        /// </summary>
        public static string GetFileOpenErrorMessage(string path)
        {
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return null;
                }
            }
            catch (UnauthorizedAccessException)
            {
                return $"Access to the file '{path}' is denied or the file is read-only. Please choose another file.";
            }
            catch (IOException)
            {
                return $"The file '{path}' is used by another program. Please close it or choose another file.";
            }
        }
    }
}
