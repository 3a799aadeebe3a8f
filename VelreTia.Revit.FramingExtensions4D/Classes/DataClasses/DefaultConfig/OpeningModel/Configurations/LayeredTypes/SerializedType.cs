namespace VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

/// <summary>
/// A type's identity and size as saved in configuration data.
/// </summary>
public class SerializedType : CommonTypeInfoBase
{
}
