using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// Codes of the smart assemblies' texts in this assembly's string table.
    /// </summary>
    public enum SmartAssemblies
    {
        warnSettingAssemblyViewNameFailed
    }

    public static class SmartAssembliesML
    {
        public static string GetString(SmartAssemblies code)
        {
            return FramingLocalizationUtils.GetString(code.ToString(), code.ToString());
        }
    }
}
