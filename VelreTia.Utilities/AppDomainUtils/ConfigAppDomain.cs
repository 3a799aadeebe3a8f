/*
 * Stores and reads process-wide string settings in the current AppDomain's data slots. Every
 * getter goes through GetValue, which falls back to a supplied default, and every setter goes
 * through SetValue, so any code using the same key string sees one shared value. InitAppDomain
 * seeds the language, help URL, product and sub-product keys. ApplicationData reads the product
 * and sub-product keys to build its AppData folder paths. IsWoodFramingClt and
 * IsSmartDocumentation compare the sub-product value with fixed strings, and
 * ApplicationData.GetFileName uses the result to pick its settings folder.
 */
using System;
using System.ComponentModel;

using VelreTia.Utilities;
using System.Web;
using System.Windows;

namespace VelreTia.Utilities.AppDomainUtils
{
    /// <summary>
    /// Keeps configuration as AppDomain data, so the values are shared by all code in the process
    /// and are lost when it ends. Values are stored and returned as strings.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// These key names are public static fields that are not readonly. The getters and setters
        /// read them on every call, so changing a field moves both reads and writes to the new key.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which is separate from the LibraryPath key used by
        /// SetComponentLibaryPath and GetComponentLibaryPath. It returns an empty string when the
        /// key is unset.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsH82.LibraryPathFull", "");
        }
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH82.LibraryPath", path);
            }
            catch
            { }
        }
        /// <summary>
        /// Pairs with SetComponentLibaryPath through the same key. It returns an empty string until
        /// that setter has run.
        /// </summary>
        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsH82.LibraryPath", "");
        }
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                ConfigAppDomain.SetValue("VelreTia.Domain.LibraryPath", path);
            }
            catch
            { }
        }
        /// <summary>
        /// Uses a separate key from the product library path, so the two paths can hold different
        /// values at the same time.
        /// </summary>
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("VelreTia.Domain.LibraryPath", "");
            }
            catch
            { }
            return "";
        }

        /// <summary>
        /// No setter in this class writes this key, so the value must be stored elsewhere under the
        /// same name. It returns empty when the key is unset.
        /// </summary>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            { }
            return "";
        }
        public static void SetValue(string code, string value)
        {
            try
            {
                // AppDomain.SetData replaces any value already stored under that key.
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch { }
        }

        /// <summary>
        /// Returns defaulValue when the key is unset or the lookup throws. Any stored object is
        /// returned through ToString().
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                // GetData returns null both for a key that was never set and for one stored as
                // null. So after SetValue("k", null), GetValue("k", "x") returns "x".
                var value = AppDomain.CurrentDomain.GetData(code);
                if (value != null)
                {
                    // A non-string object stored under the key by another SetData call comes back
                    // as its ToString() text, so an int 5 is returned as "5".
                    return value.ToString();
                }
                return defaulValue;
            }
            catch { }
            return defaulValue;
        }

        public static bool IsSmartDocumentation()
        {
            // The CLT sub-product key is checked too, so documentation mode can be detected when
            // the main sub-product value is something else.
            if (GetValue("ApplicationData_SubProductH82", "") == "DOCUMENTATION")
                return true;
            if (GetValue("ApplicationData_SubProductH82CLT", "") == "DOCUMENTATION")
                return true;
            return false;
        }

        public static bool IsWoodFramingClt()
        {
            // The match is exact and case-sensitive, so "clt" does not count. Unlike
            // IsSmartDocumentation, only the main sub-product key is checked.
            if (GetValue("ApplicationData_SubProductH82", "") == "CLT" || GetValue("ApplicationData_SubProductH82", "") == "OAK")
                return true;
            return false;
        }

        /// <summary>
        /// Returns true when either check passes, so a documentation value stored only under the
        /// CLT key still returns true.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
                return true;
            if (IsSmartDocumentation())
                return true;
            return false;
        }

        /// <summary>
        /// Sets the core keys once at startup and clears the active function. Errors, including
        /// from the progress-bar call, are ignored, so the keys before a failing call may already
        /// be set.
        /// </summary>
        public static void InitAppDomain(
            string LocalizationLanguage,
            string ApplicationData_ProductH82,
            string ApplicationData_SubProductH82,
            string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH82.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsH82.HelpURL", HelpURL);
                // Once these two keys are set, they replace the resource defaults in every
                // ApplicationData path method that reads them.
                SetValue("ApplicationData_ProductH82", ApplicationData_ProductH82);
                SetValue("ApplicationData_SubProductH82", ApplicationData_SubProductH82);
                // If this call throws, the catch skips the next line, so ActiveFunction keeps
                // whatever value it had before.
                VelreTia.ProgressBar.Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsH82.ActiveFunction", "");
            }
            catch(Exception)
            {
                
        }
        }

        public static void InitAppDomain(
            string LocalizationLanguage,
            string ApplicationData_ProductH82,
            string ApplicationData_SubProductH82,
            string HelpURL,
            string ComponentDisplayName)
        {
            // The display name is set even when the core initialization has failed, because the
            // four-argument overload swallows its own errors.
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductH82, ApplicationData_SubProductH82, HelpURL);
			SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsH82.ComponentDisplayName", ComponentDisplayName);
        }
        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsH82.ComponentName", componentName);
        }
        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH82.ComponentDisplayName", "");
        }
        /// <summary>
        /// InitAppDomain resets this key to "", and GetActiveFunction also returns "" when the key
        /// is unset, so an empty string means no active function.
        /// </summary>
        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsH82.ActiveFunction", value);
        }
        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsH82.ActiveFunction", "");
        }
        public static string GetComponentName()
        {
            // The default "tools4revit" is returned when no component name has been set.
            return GetValue("PelreLiaRevitBidExtentionsH82.ComponentName", "tools4revit");
        }

        /// <summary>
        /// The display version has no other default; GetDisplayVersion returns "" until this setter
        /// runs.
        /// </summary>
        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsH82.DisplayVersion", displayVersion);
        }
        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsH82.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsH82.ProgramDataForlder", programDataForlder);
        }
        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsH82.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                var helpUrl = GetHelpUrl();
                // GetHelpUrl defaults to an empty string, so an unset URL is skipped.
                if (!string.IsNullOrEmpty(helpUrl))
                {
                    VelreTia.Utilities.WebUtils.HttpLinkLauncher.OpenLink(helpUrl);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// defaultValue is returned only when the key is unset. ShowHelp calls this without an
        /// argument, so it gets "" in that case.
        /// </summary>
        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsH82.HelpURL", defaultValue);
        }
        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                ConfigAppDomain.SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            { }
        }
        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            { }
            return "";
        }
        /// <summary>
        /// Looks up the help URL stored under the component's AppGuid value followed by "HelpUrl".
        /// Returns empty when the parameter or the URL is missing, or when anything throws.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                // A null component or a null Parameters collection throws here, and the catch
                // turns that into an empty result.
                Ac.Products.Parameter parameter = component.Parameters.Find(x => x.Key == "AppGuid");
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.Value))
                {
                    // The lookup key joins the parameter value and "HelpUrl". For example, a value
                    // "abc" reads the key "abcHelpUrl".
                    string url = ConfigAppDomain.GetValue(parameter.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        return url;
                    }
                }
            }
            catch
            { }
            return string.Empty;
        }

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // A null or blank language falls back to "en".
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
                twoLetterIsoLanguage = "en";
            // GetDesiredLanguage also defaults to "en", so an unset language and a blank one both
            // read back as "en".
            SetValue(ConfigAppDomain.DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(ConfigAppDomain.DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// Unlike the other getters, the caller must supply the default here.
        /// </summary>
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(ConfigAppDomain.SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // "TOOLS 4 BIM" is returned when no panel name has been stored under the panel-name
            // key.
            return GetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }

    }
}
