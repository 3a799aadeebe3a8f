using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// The texts of the assemblies' tools, from this assembly's table.
    /// </summary>
    public static class SmartAssembliesML
    {
        public static string GetString(string code)
        {
            return Localization.GetString(typeof(SmartAssembliesML).Assembly, code, code);
        }
    }

    /// <summary>
    /// The codes of those texts.
    /// </summary>
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
    }
}
