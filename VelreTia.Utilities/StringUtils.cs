using System.Linq;

namespace VelreTia.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Drops the characters that a Windows file name cannot hold. Backslashes stay: they
        /// separate sub-folders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            const string invalid = "<>:\"/|?*";
            return new string(fileName.Where(c => c >= ' ' && !invalid.Contains(c)).ToArray());
        }
    }
}
