/*
 * Stores add-in settings as named values in the current AppDomain through SetData and GetData, so
 * anything set here is visible to every caller in that AppDomain. That includes ApplicationData,
 * which builds its folder paths from the product and sub-product keys. InitAppDomain writes those
 * keys and must run before paths are resolved; until then, readers fall back to their defaults.
 * Getters return the stored object's ToString() or the caller's default, and most setters and
 * getters swallow exceptions, so a failure shows up only as a default value.
 */
using Ac.Products;
using MiveLia.ProgressBar;
using MiveLia.Utilities.WebUtils;
using System;

namespace MiveLia.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// These are the key names for the desired language and dock values. As non-readonly static
        /// fields, reassigning one changes which AppDomain slot every later read and write uses.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";       

        /// <summary>
        /// Reads the LibraryPathFull key, which is separate from the LibraryPath key used by
        /// SetComponentLibaryPath and GetComponentLibaryPath.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsG82.LibraryPathFull", "");

        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                // frame clt
                SetValue("PelreLiaRevitBidExtentionsG82.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsG82.LibraryPath", "");
        }

        /// <summary>
        /// Writes a different key from SetComponentLibaryPath, so the two library paths are stored
        /// and read independently.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                // frame clt manager
                SetValue("MiveLia.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Current CLT model library, example "c:\test.csv"
        /// </summary>
        /// <returns></returns>
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("MiveLia.Domain.LibraryPath", "");
            }
            catch
            {
            }
            return "";
        }
        /// <summary>
        /// CLT manager server UNC base path
        /// </summary>
        /// <returns></returns>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");                
            }
            catch
            {
            }
            return "";
        }
        /// <summary>
        /// AppDomain.SetData replaces any earlier value for the same code. Failures are swallowed,
        /// so a value that could not be stored reads back as the default.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any stored object is turned into text with ToString, so a non-string value comes back in
        /// string form. A missing key or a failed read returns defaulValue.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object ob = AppDomain.CurrentDomain.GetData(code);
                if (ob != null)
                {
                    return ob.ToString();
                }
                else
                {
                    return defaulValue;
                }
            }
            catch
            {
            }

            return defaulValue;
        }

        /// <summary>
        /// Matches "DOCUMENTATION" exactly and case-sensitively in either the sub-product key or
        /// the CLT-suffixed key. A missing key reads as empty, which gives false.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if (GetValue("ApplicationData_SubProductG82", "") == "DOCUMENTATION")
            {
                return true;
            }
            if (GetValue("ApplicationData_SubProductG82CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Returns true only when the sub-product key holds exactly "CLT" or "OAK".
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if (GetValue("ApplicationData_SubProductG82", "") == "CLT" || GetValue("ApplicationData_SubProductG82", "") == "OAK")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName calls this to switch the sub-product folder to the
        /// StaticFolder key.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }
            if (IsSmartDocumentation())
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// The four keys are written before Progress.HideCancelButton. If that call throws, the
        /// keys stay set but the ActiveFunction reset that follows is skipped, and the exception is
        /// swallowed.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG82, string ApplicationData_SubProductG82, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG82.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsG82.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductG82", ApplicationData_ProductG82);
                SetValue("ApplicationData_SubProductG82", ApplicationData_SubProductG82);

                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsG82.ActiveFunction", "");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Set data in the current AppDomain and the component display name
        /// </summary>
        /// <param name="LocalizationLanguage"></param>
        /// <param name="ApplicationData_ProductG82"></param>
        /// <param name="ApplicationData_SubProductG82"></param>
        /// <param name="HelpURL"></param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG82, string ApplicationData_SubProductG82, string HelpURL, string ComponentDisplayName)
        {
            // Runs the four-argument setup first and then stores the display name, so the display
            // name is set even if part of that setup failed.
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductG82, ApplicationData_SubProductG82, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsG82.ComponentDisplayName", ComponentDisplayName);
        }
        public static void SetComponentName(string componentName)
        {
            //4 example T4RSmartCopyPaste 
            SetValue("PelreLiaRevitBidExtentionsG82.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG82.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsG82.ActiveFunction", value);
        }
        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsG82.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            //4 example T4RSmartCopyPaste
            return GetValue("PelreLiaRevitBidExtentionsG82.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsG82.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            //4 example 1.0.0.0
            return GetValue("PelreLiaRevitBidExtentionsG82.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsG82.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsG82.ProgramDataForlder", "");
        }
        /// <summary>
        /// Opens the help address only when one is stored. An empty value does nothing, and launch
        /// failures are swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string helpUrl = GetHelpUrl();
                if (!string.IsNullOrEmpty(helpUrl))
                {
                    HttpLinkLauncher.OpenLink(helpUrl);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsG82.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Builds a per-application key from the component's AppGuid parameter plus "HelpUrl": a
        /// value "abc" is looked up as "abcHelpUrl". A missing or blank parameter, a blank stored
        /// URL, or any exception gives an empty string.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                var ParameterAppGuid = component.Parameters.Find(x => x.Key == "AppGuid");
                if (ParameterAppGuid != null && !string.IsNullOrWhiteSpace(ParameterAppGuid.Value))
                {
                    string helpUrl = GetValue(ParameterAppGuid.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(helpUrl))
                    {
                        return helpUrl;
                    }
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// A null, empty or whitespace code is stored as "en", so no blank value is written through
        /// this method.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Defaults to "TOOLS 4 BIM" when no panel name was stored.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
