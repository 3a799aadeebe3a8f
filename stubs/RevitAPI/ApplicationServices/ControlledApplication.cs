// Stand-in for Revit's API (Revit is the host program and is not here): the session's settings,
// only the library paths that the built code reads and writes.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        Dictionary<string, string> _libraryPaths = [];

        /// <summary>A copy of the registered library paths, by display name.</summary>
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        /// <summary>Replaces the registered library paths.</summary>
        public void SetLibraryPaths(IDictionary<string, string> paths) => _libraryPaths = new Dictionary<string, string>(paths);
    }
}
