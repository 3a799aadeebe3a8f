/*
 * Hooks Revit's failure preprocessing for a transaction, rolling it back when any failure message
 * has had three or more resolution attempts or is the cannot-make-type family failure, and
 * otherwise letting processing continue.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace VelreTia.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{

    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        IList<FailureMessageAccessor> failureMessages = failuresAccessor.GetFailureMessages();
        foreach (FailureMessageAccessor failureMessage in failureMessages)
        {
            if (failuresAccessor.GetAttemptedResolutionTypes(failureMessage).Count >= 3)
            {
                // If three resolutions have been tried already, 
                // fail the transaction
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }


            // This rollback shows no dialog, unlike the attempt-limit case above.
            if (failureMessage.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }

        // Reached only when no message triggers a rollback; warnings are not deleted here.
        return FailureProcessingResult.Continue;
    }


}
