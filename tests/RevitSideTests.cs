/*
 * These xUnit tests check the Revit-side helpers against the API stubs. They cover when the
 * failure preprocessor asks for a rollback, how the line comparer treats duplicate lines, and that
 * the empty cut collector returns its own list.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using VelreTia.Geometry;
using VelreTia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using VelreTia.GeometryAnalyzer.Models;
using VelreTia.Revit.Extentions.Forms;
using Xunit;

namespace VelreTia.Tests
{
    public class RevitSideTests
    {
        /// <summary>
        /// A random GUID, so this failure never matches CannotMakeTypeCB.
        /// </summary>
        static readonly FailureDefinitionId OtherFailure = new(System.Guid.NewGuid());

        static FailureProcessingResult Preprocess(params (FailureDefinitionId id, int attempts)[] failures)
        {
            var accessor = new FailuresAccessor();
            foreach (var (id, attempts) in failures)
                accessor.Add(new FailureMessageAccessor(id), new FailureResolutionType[attempts]);
            return new CantReplaceWarningSwallower().PreprocessFailures(accessor);
        }

        [Fact]
        public void CantReplaceWarningSwallower_RollsBackOnlyOnRepeatedOrCannotMakeTypeFailures()
        {
            // Three attempts trigger a rollback, but two do not. A CannotMakeTypeCB failure
            // triggers one even with no attempts, and no failures at all means Continue.
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Preprocess((OtherFailure, 3)));
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Preprocess((OtherFailure, 0), (BuiltInFailures.FamilyFailures.CannotMakeTypeCB, 0)));
            Assert.Equal(FailureProcessingResult.Continue, Preprocess((OtherFailure, 2)));
            Assert.Equal(FailureProcessingResult.Continue, Preprocess());
        }

        [Fact]
        public void LineComparer_KeepsOneOfTwoLinesWithTheSameEndPoints()
        {
            var comparer = new LineComparer();
            Line a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
            Line b = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
            Line reversed = Line.CreateBound(new XYZ(1, 2, 3), new XYZ(0, 0, 0));

            Assert.True(comparer.Equals(a, b));
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(b));
            Assert.Single(new HashSet<Line>([a, b], comparer));
            // The reversed line has the same end points in the opposite order and is not equal, so
            // the comparer depends on direction.
            Assert.False(comparer.Equals(a, reversed));
            Assert.False(comparer.Equals(a, null));
            // Two nulls count as equal, while a null and a line do not.
            Assert.True(comparer.Equals(null, null));
        }

        [Fact]
        public void CutsPrecollectorEmpty_GivesBackItsOwnCutsList()
        {
            var collector = new CutsPrecollectorEmpty();
            collector.Cuts.Add(new CutInfo());
            // It is expected to return its own Cuts instance whatever the arguments, here a null
            // first argument and an empty face list.
            Assert.Same(collector.Cuts, collector.CollectPossibleCuts(null, new List<FaceInfo>()));
        }
    }
}
