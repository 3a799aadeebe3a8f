/*
 * Implements ICutsPrecollector by ignoring the element and faces and returning the list held in
 * Cuts.
 */
using VelreTia.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using VelreTia.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace VelreTia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Returns the Cuts list itself, so changes a caller makes to the result also change
            // Cuts.
            return Cuts;
        }

        public List<CutInfo> Cuts { get; set; } = [];
    }
}
