using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace CyriZa.Revit.Extentions.Forms;

/// <summary>
/// Rolls back the transaction when a family type can not be replaced because of nested family problems,
/// or when a failure could not be resolved after repeated attempts.
/// </summary>
public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        IList<FailureMessageAccessor> failureMessages = failuresAccessor.GetFailureMessages();

        foreach (var failureMessage in failureMessages)
        {
            // A failure whose attempted resolutions number three or more is treated as
            // unresolvable; checking this first means it rolls back with a message even if it is
            // also the nested-type failure.
            if (failuresAccessor.GetAttemptedResolutionTypes(failureMessage).Count >= 3)
            {
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }

            // The nested-type replacement failure rolls back silently, without a dialog.
            if (failureMessage.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }

        // Returning Continue lets Revit handle any remaining failures normally.
        return FailureProcessingResult.Continue;
    }
}
