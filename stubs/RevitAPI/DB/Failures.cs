// Stand-in for Revit's API (Revit is the host program and is not here): failure handling during a
// transaction, only the members that the built code calls.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult { Continue, ProceedWithRollBack }

    public enum FailureResolutionType { Default }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public override bool Equals(object obj) => obj is FailureDefinitionId other && other.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("5c2a3a0e-7d41-4e0b-9f0e-2b1f3c6d7a01"));
        }
    }

    public class FailureMessageAccessor
    {
        readonly FailureDefinitionId _id;
        public FailureMessageAccessor(FailureDefinitionId id) { _id = id; }
        public FailureDefinitionId GetFailureDefinitionId() => _id;
    }

    /// <summary>The failure messages of a transaction and, for each, the resolutions already tried.</summary>
    public class FailuresAccessor
    {
        readonly List<FailureMessageAccessor> _messages = [];
        readonly Dictionary<FailureMessageAccessor, List<FailureResolutionType>> _attempted = [];

        /// <summary>
        /// Add exists only in this stub, which lets the tests fill the accessor. Revit builds the
        /// accessor itself and passes it to PreprocessFailures.
        /// </summary>
        public void Add(FailureMessageAccessor message, params FailureResolutionType[] attempted)
        {
            _messages.Add(message);
            _attempted[message] = [.. attempted];
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => [.. _messages];

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => [.. _attempted[failure]];
    }
}
