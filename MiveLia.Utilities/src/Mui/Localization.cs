using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MiveLia.Utilities.AppDomainUtils;

namespace Ac.Mui
{
    /// <summary>
    /// Looks texts up by code in the string table of an assembly (Resources\ML\Strings.resx, embedded
    /// as "ML.Strings.resources"), in the culture of the session's desired language. A code that the
    /// table lacks gives the default, or the code itself when no default is passed.
    /// </summary>
    public static class Localization
    {
        public const string StringTableName = "ML.Strings";

        private static readonly Dictionary<Assembly, ResourceManager> Tables = new Dictionary<Assembly, ResourceManager>();

        /// <summary>
        /// Looks the code up in the calling assembly's table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code)
        {
            return GetString(Assembly.GetCallingAssembly(), code, code);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code, string defaultValue)
        {
            return GetString(Assembly.GetCallingAssembly(), code, defaultValue);
        }

        public static string GetString(Assembly assembly, string code, string defaultValue)
        {
            return Lookup(assembly, code) ?? defaultValue;
        }

        /// <summary>
        /// The text of the code formatted with the arguments; the code itself when it is missing.
        /// </summary>
        public static string GetString(Assembly assembly, string name, object[] arguments)
        {
            string text = Lookup(assembly, name) ?? name;
            return arguments == null || arguments.Length == 0
                ? text
                : string.Format(GetCulture(), text, arguments);
        }

        /// <summary>
        /// Each control in the container, nested ones too, whose name is a code of the container's
        /// assembly takes that text; the others keep theirs.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            Assembly assembly = container.GetType().Assembly;
            SetControlsText(assembly, container);
        }

        private static void SetControlsText(Assembly assembly, Control container)
        {
            foreach (Control control in container.Controls)
            {
                string text = string.IsNullOrEmpty(control.Name) ? null : Lookup(assembly, control.Name);
                if (text != null)
                {
                    control.Text = text;
                }
                SetControlsText(assembly, control);
            }
        }

        private static CultureInfo GetCulture()
        {
            try
            {
                return CultureInfo.GetCultureInfo(ConfigAppDomain.GetDesiredLanguage());
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        private static string Lookup(Assembly assembly, string code)
        {
            if (assembly == null || string.IsNullOrEmpty(code))
            {
                return null;
            }
            try
            {
                ResourceManager table;
                lock (Tables)
                {
                    if (!Tables.TryGetValue(assembly, out table))
                    {
                        table = new ResourceManager(StringTableName, assembly);
                        Tables[assembly] = table;
                    }
                }
                return table.GetString(code, GetCulture());
            }
            catch (MissingManifestResourceException)
            {
                // The assembly ships no string table.
                return null;
            }
        }
    }
}
