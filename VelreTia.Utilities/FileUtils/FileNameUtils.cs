using System.IO;

namespace VelreTia.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// An unused temporary file name in the folder of the given file.
        /// </summary>
        public static string GetFileTempName(string fullPath)
        {
            return Path.Combine(Path.GetDirectoryName(fullPath), Path.GetRandomFileName());
        }
    }
}
