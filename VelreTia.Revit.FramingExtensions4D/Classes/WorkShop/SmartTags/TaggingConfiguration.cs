namespace VelreTia.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// The settings of one tagging run.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
