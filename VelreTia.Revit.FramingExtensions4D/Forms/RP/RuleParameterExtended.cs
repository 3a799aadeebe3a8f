namespace VelreTia.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One parameter of a settings rule.
    /// </summary>
    public class RuleParameterExtended
    {
    }
}
