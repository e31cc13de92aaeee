// Stand-in for the Revit API's failure handling (Autodesk.Revit.DB), the host program: it holds the failures
// and the resolutions already tried that the host hands to a failures preprocessor.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithCommit,
        ProceedWithRollBack,
        WaitForUserInput
    }

    public enum FailureResolutionType
    {
        Default,
        DeleteElements,
        SetValue,
        UnlockConstraints
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }

        public Guid Guid { get; }

        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a?.Guid == b?.Guid;
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
        public override bool Equals(object obj) => obj is FailureDefinitionId other && other.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            /// <summary>
            /// Here the id is a new random Guid on each run, whereas Revit's built-in failure ids
            /// are fixed, so it only equals itself within one run.
            /// </summary>
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(Guid.NewGuid());
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _definitionId;

        public FailureMessageAccessor(FailureDefinitionId definitionId) { _definitionId = definitionId; }

        internal List<FailureResolutionType> AttemptedResolutions { get; } = new List<FailureResolutionType>();

        public FailureDefinitionId GetFailureDefinitionId() => _definitionId;
    }

    public class FailuresAccessor
    {
        private readonly List<FailureMessageAccessor> _messages = new List<FailureMessageAccessor>();

        /// <summary>The host's side: posts a failure together with the resolutions it has already tried.</summary>
        public FailureMessageAccessor Post(FailureDefinitionId definitionId, params FailureResolutionType[] attempted)
        {
            var message = new FailureMessageAccessor(definitionId);
            message.AttemptedResolutions.AddRange(attempted);
            _messages.Add(message);
            return message;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages;

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) =>
            failure.AttemptedResolutions;
    }
}
