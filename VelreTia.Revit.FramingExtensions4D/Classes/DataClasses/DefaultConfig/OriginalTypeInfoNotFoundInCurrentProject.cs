/*
 * Captures a type's family name, name, UID, width and depth, copied from a CommonTypeInfoBase, a
 * SerializedType or raw values. The IsEqaulTo overloads match either source type against this
 * snapshot by the three identifying strings only.
 */
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

public class OriginalTypeInfoNotFoundInCurrentProject
{
    public string TypeName { get; set; }
    /// <summary>
    /// Get-only, so the family name can be assigned only by a constructor and stays fixed
    /// afterwards.
    /// </summary>
    public string TypeFamilyName { get; }
    public string TypeUID { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }

    public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
    {
        TypeName = commonTypeInfo.TypeName;
        TypeFamilyName = commonTypeInfo.TypeFamilyName;
        TypeUID = commonTypeInfo.TypeUID;
        Width = commonTypeInfo.Width;
        Depth = commonTypeInfo.Depth;
    }

    public OriginalTypeInfoNotFoundInCurrentProject(VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
    {
        TypeName = commonTypeInfo.TypeName;
        TypeFamilyName = commonTypeInfo.TypeFamilyName;
        TypeUID = commonTypeInfo.TypeUID;
        Width = commonTypeInfo.Width;
        Depth = commonTypeInfo.Depth;
    }

    /// <summary>
    /// Note the argument order: family name comes before type name.
    /// </summary>
    public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
    {
        TypeFamilyName = typeFamilyName;
        TypeName = typeName;
        TypeUID = typeUid;
        Width = width;
        Depth = depth;
    }

    /// <summary>
    /// Returns false for null. Otherwise it compares name, family and UID by ordinal string
    /// equality. Width and depth are ignored, so a candidate with a width of 100 still matches a
    /// snapshot with a width of 200.
    /// </summary>
    public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo) =>
        commonTypeInfo != null && ((commonTypeInfo.TypeName == TypeName) &&
                                   (commonTypeInfo.TypeFamilyName == TypeFamilyName) &&
                                   (commonTypeInfo.TypeUID == TypeUID));

    /// <summary>
    /// The cast to object makes the null test a plain reference check, bypassing any == operator
    /// that SerializedType might define.
    /// </summary>
    public bool IsEqaulTo(VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo) =>
        (object)commonTypeInfo != null && ((commonTypeInfo.TypeName == TypeName) &&
                                           (commonTypeInfo.TypeFamilyName == TypeFamilyName) &&
                                           (commonTypeInfo.TypeUID == TypeUID));
}
