using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Resources;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiveLia.Utilities.AppDomainUtils;

namespace MiveLia.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// Text of the code from this assembly's string table, or the default when it has none.
        /// </summary>
        public static string GetString(string code, string defaultValue)
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue);
        }
    }

    public static class EnumHellper
    {
        /// <summary>
        /// The Description attribute of the enum value, else its name.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }
    }

    public static class StudTypeExtensions
    {
        /// <summary>
        /// Localized name of the stud type. The most specific text wins: for the configuration type
        /// and material ("enumStudTypeTopStud_Wood_Steel"), for the material ("enumStudTypeTopStud_Steel"),
        /// then for the stud type alone ("enumStudTypeTopStud"); blank when the table has none.
        /// </summary>
        public static string GetEnumName(this StudType studType, Config.ConfigurationType ct, StructuralMaterialType mt, string tabTag)
        {
            string code = "enumStudType" + studType;
            foreach (string key in new[] { code + "_" + ct + "_" + mt, code + "_" + mt, code })
            {
                string name = FramingLocalizationUtils.GetString(key, "");
                if (!string.IsNullOrWhiteSpace(name))
                {
                    return name;
                }
            }
            return "";
        }
    }

    public static class FramingParameterUtils
    {
        /// <summary>
        /// Writes the value into the element's parameter of that name; false when it has none.
        /// </summary>
        public static bool SetParameterValue(Element element, string parameterName, string value)
        {
            Parameter parameter = element.LookupParameter(parameterName);
            return parameter != null && parameter.Set(value);
        }
    }

    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// Replaces the "_X" before the extension with the desired language's code, e.g.
        /// "Tab_2D_X.png" gives "Tab_2D_DE.png" where this assembly holds that image as a
        /// Resource, else the English "Tab_2D_EN.png".
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string localized = ReplaceLanguageMarker(fileName, ConfigAppDomain.GetDesiredLanguage().ToUpperInvariant());
            return HasResource(localized) ? localized : ReplaceLanguageMarker(fileName, "EN");
        }

        private static string ReplaceLanguageMarker(string fileName, string languageCode)
        {
            string extension = Path.GetExtension(fileName);
            string stem = fileName.Substring(0, fileName.Length - extension.Length);
            return stem.EndsWith("_X") ? stem.Substring(0, stem.Length - 1) + languageCode + extension : fileName;
        }

        private static bool HasResource(string fileName)
        {
            Assembly assembly = typeof(LocalizedFileNameProvider).Assembly;
            using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources"))
            {
                if (stream == null)
                {
                    return false;
                }
                using (var reader = new ResourceReader(stream))
                {
                    string name = fileName.ToLowerInvariant();
                    var entries = reader.GetEnumerator();
                    while (entries.MoveNext())
                    {
                        string key = (string)entries.Key;
                        if (key == name || key.EndsWith("/" + name))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
