/*
 * Keeps session settings as strings in named data slots of the current AppDomain, with every
 * getter and setter going through SetValue and GetValue, so a reader gets its stated default when
 * a key is unset or a lookup fails. InitAppDomain is the main writer: it seeds the language, help
 * URL and the product and sub-product keys that ApplicationData reads to build folder paths. The
 * product checks read the same sub-product slot, and IsWoodFramingCltOrSmartDocumentation combines
 * them to pick a different sub-folder key in ApplicationData.GetFileName. A value only takes
 * effect for readers after it has been set, so InitAppDomain has to run before code that depends
 * on these keys.
 */
using Ac.Products;
using CyriZa.ProgressBar;
using CyriZa.Utilities.WebUtils;
using System;
using System.Collections.Generic;

namespace CyriZa.Utilities.AppDomainUtils
{
    /// <summary>
    /// Session-wide settings kept as named data slots on the current AppDomain, so every add-in in
    /// the same process sees the same values. Values are stored as strings.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// These key names are public static fields rather than constants, so they can be
        /// reassigned; the language setter and getter both read this field, so changing it moves
        /// both to the new slot together.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which no method in this class writes, so it returns the
        /// empty default unless that slot is set from outside.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsH78.LibraryPathFull", "");
        }

        /// <summary>
        /// Writes the LibraryPath key read by GetComponentLibaryPath, not the LibraryPathFull key
        /// read just above.
        /// </summary>
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH78.LibraryPath", path);
            }
            catch { }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsH78.LibraryPath", "");
        }

        /// <summary>
        /// The Domain variants use their own key, so a path set here is not seen by
        /// GetComponentLibaryPath, and a path set through SetComponentLibaryPath is not seen here.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("CyriZa.Domain.LibraryPath", path);
            }
            catch { }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("CyriZa.Domain.LibraryPath", "");
            }
            catch { }
            return "";
        }

        /// <summary>
        /// No method in this class sets the data-folder key, so this returns an empty string unless
        /// the slot is filled elsewhere.
        /// </summary>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Errors are swallowed, so a failed set cannot be told apart from a successful one.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch { }
        }

        /// <summary>
        /// A missing key or any error gives the default; other stored objects come back through
        /// ToString.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                // GetData gives null both for a slot never set and for one set to null, so
                // SetValue(code, null) makes later reads return the default again.
                var resultValue = AppDomain.CurrentDomain.GetData(code);
                if (resultValue == null)
                {
                    return defaulValue;
                }
                else
                {

                    // A non-string object stored by other code is turned into text, for example a
                    // stored bool true comes back as "True" rather than the default.
                    return resultValue.ToString();
                }
            }
            catch
            {
            }
            return defaulValue;
        }

        public static Boolean IsSmartDocumentation()
        {
            // True when either the sub-product key or the CLT key is exactly "DOCUMENTATION"; the
            // match is case-sensitive.
            if (GetValue("ApplicationData_SubProductH78", "") == "DOCUMENTATION")
                return true;
            else if (GetValue("ApplicationData_SubProductH78CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// For example a sub-product of "CLT" gives true, while "clt" gives false because the
        /// comparison is ordinal and case-sensitive.
        /// </summary>
        public static Boolean IsWoodFramingClt()
        {
            // Only the sub-product key is checked, not the CLT key.
            if (GetValue("ApplicationData_SubProductH78", "") == "CLT" || GetValue("ApplicationData_SubProductH78", "") == "OAK")
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when the sub-product is "CLT" or "OAK", or when either documentation key holds
        /// "DOCUMENTATION"; the CLT check runs first, so "OAK" returns without reading the
        /// documentation keys.
        /// </summary>
        public static Boolean IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
                return true;
            if (IsSmartDocumentation())
                return true;

            return false;
        }

        /// <summary>
        /// Sets the basic keys used by ApplicationData, hides the progress cancel button and resets
        /// the active function to empty. Any failure stops the remaining steps silently.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH78, string ApplicationData_SubProductH78, string HelpURL)
        {
            // The product keys are written before HideCancelButton, so if that call throws they
            // are already in place for ApplicationData, but the active function keeps its earlier
            // value.
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH78.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsH78.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductH78", ApplicationData_ProductH78);
                SetValue("ApplicationData_SubProductH78", ApplicationData_SubProductH78);

                CyriZa.ProgressBar.Progress.HideCancelButton();

                SetValue("PelreLiaRevitBidExtentionsH78.ActiveFunction", "");
            }
            catch (System.Exception ex)
            {
            }
        }
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH78, string ApplicationData_SubProductH78, string HelpURL, string ComponentDisplayName)
        {
            // The display name is set after the base call returns, outside its try block, so it is
            // written even when the base initialisation stopped partway.
            ConfigAppDomain.InitAppDomain(LocalizationLanguage, ApplicationData_ProductH78, ApplicationData_SubProductH78, HelpURL);
            ConfigAppDomain.SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsH78.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsH78.ComponentName", componentName);
        }
        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH78.ComponentDisplayName", "");
        }
        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsH78.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsH78.ActiveFunction", "");
        }

        /// <summary>
        /// Unlike the other getters, an unset component name gives "tools4revit" instead of an
        /// empty string.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH78.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsH78.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsH78.DisplayVersion", "");
        }
        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsH78.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsH78.ProgramDataForlder", "");
        }
        public static void ShowHelp()
        {
            try
            {
                var url = ConfigAppDomain.GetHelpUrl();
                // GetHelpUrl defaults to an empty string, not null, so an unset URL still reaches
                // OpenLink.
                if (url != null)
                    HttpLinkLauncher.OpenLink(url);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// The default is returned only while the help URL slot is unset; once InitAppDomain has
        /// stored a value, even an empty one, that value wins.
        /// </summary>
        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsH78.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch { }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch { }
            return "";
        }

        public static string GetHelpAdress(Component component)
        {
            try
            {
                // The cast throws when Parameters is not a List; the catch below then turns that
                // into an empty result.
                var appGuidParameter = ((List<Parameter>)component.Parameters).Find(x => x.Key == "AppGuid");

                if (appGuidParameter != null && !string.IsNullOrWhiteSpace(appGuidParameter.Value))
                {
                    // The help URL is looked up under the AppGuid value followed by "HelpUrl".
                    var value = ConfigAppDomain.GetValue(appGuidParameter.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(value))
                        return value;
                }
            }
            catch { }

            // A missing AppGuid parameter, a blank AppGuid, a blank or unset URL and any exception
            // all end here with an empty string.
            return string.Empty;
        }

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Blank or null input falls back to "en", so the stored value is never empty.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
                twoLetterIsoLanguage = "en";
            SetValue(ConfigAppDomain.DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        /// <summary>
        /// After SetDesiredLanguage has run, this default is never used, since that method stores
        /// "en" in place of a blank value.
        /// </summary>
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(ConfigAppDomain.DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// No method in this class writes the vendor slot, so the caller's default is returned
        /// unless it is set elsewhere.
        /// </summary>
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(ConfigAppDomain.SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Likewise the panel-name slot is only read here, giving "TOOLS 4 BIM" until something
        /// else stores a name under that key.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
