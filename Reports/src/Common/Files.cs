using System;
using System.IO;

namespace Com.Torsatra.ServiceManager.Common
{
    /// <summary>
    /// Checks on file names.
    /// </summary>
    public static class Files
    {
        /// <summary>
        /// Whether the file name ends with the extension (".swf"), in any letter case.
        /// </summary>
        public static bool CheckExtension(string fileName, string extension)
        {
            return string.Equals(Path.GetExtension(fileName), extension, StringComparison.OrdinalIgnoreCase);
        }
    }
}
