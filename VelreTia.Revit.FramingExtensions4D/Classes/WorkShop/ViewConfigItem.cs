/*
 * Renames a Revit view to a prefix plus requested name, optionally trying up to 50 numbered
 * variants first. It then reads the name back and, if it is not exactly prefix plus requested
 * name, can log a critical entry through the assembly error logger.
 */
using System.Text;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using VelreTia.ElementUtils;

namespace VelreTia.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        /// <summary>
        /// Returns false when the final name differs from prefix plus requested name, also when setting
        /// it throws; a null view, blank combined name or any other thrown error returns true.
        /// </summary>
        public bool SetViewName(Autodesk.Revit.DB.View? view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (!(view is null) && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if(tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string nameToSet = name;
                        // Strips trailing digits to get a stem for numbered variants, keeping at
                        // least one character: "Beam 12" gives "Beam ", "123" gives "1".
                        string nameprefix = nameToSet;
                        while (nameprefix.Length > 1 && char.IsDigit(nameprefix[nameprefix.Length-1]))
                        {
                            nameprefix = nameprefix.Substring(0, nameprefix.Length - 1);
                        }
                        // Each attempt is checked by reading the name back, which catches renames
                        // that do not throw but do not take effect; a match ends the loop early.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + nameToSet);
                                if (view.GetViewName() == viewNamePrefix + nameToSet)
                                {
                                    break;
                                }
                                else
                                {
                                    // Ensures one space before the counter: stem "Beam" and stem
                                    // "Beam " both lead to "Beam 1".
                                    if (nameprefix[nameprefix.Length - 1] != ' ') { nameprefix += " "; }
                                    nameToSet = nameprefix + i.ToString();
                                }
                            }
                            catch
                            {
                                // When setting throws, the counter is appended to the full
                                // requested name instead of the stem, so "Beam 3" becomes "Beam
                                // 31", then "Beam 32".
                                nameToSet = name + i.ToString();
                            }
                        }
                    }
                    else
                    {
                        // A failed rename is ignored here and detected by the read-back check
                        // below.
                        try { view.SetViewName(viewNamePrefix + name); } catch { }
                    }
                    // Compares against the originally requested name, so a view that accepted a
                    // numbered variant is still logged and returns false.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            VelreTia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport.AssemblyErrorLoger.Log(VelreTia.WorkshopDrawings.Assembly.Log.ReportItemType.Critical, view, string.Format(
                                Resources.ML.SmartAssembliesML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }
                        return false;
                    }
                }
            }
            catch { }
            return true;
        }
    }
}
