/*
 * Loads XAML resource dictionaries packed in this assembly and merges them into a tree
 * configuration window, so the templates and styles its tabs and headers look up by key can be
 * found. SetTemplateDictionaries merges the general set, and SetTrussNumberingTemplateDictionaries
 * merges only the truss member mark templates, so a caller uses one or both. Neither clears the
 * window's existing merged dictionaries, and each call appends fresh copies, so repeated calls
 * stack duplicates.
 */
using System;
using CyriZa.CommonControls.UI.TreeConfiguration;
using System.Windows;

namespace CyriZa.Revit.FramingExtensions4D.Classes
{
    public static class TreeConfigWindowHelper
    {
        /// <summary>
        /// Every dictionary is created and loaded before the first merge, so a load failure leaves
        /// the window's resources untouched.
        /// </summary>
        public static void SetTemplateDictionaries(TreeConfigMainWindow window)
        {
            // Setting Source loads and parses the XAML at once, so a mistyped pack path or a
            // broken dictionary throws here rather than when the window renders.
            var comboBoxDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml", UriKind.RelativeOrAbsolute) };
            var headerTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var templatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml", UriKind.RelativeOrAbsolute) };
            var configTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var partConfigTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var customJoinTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var hipValleyTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var dimensioningTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var markingConfigTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute) };
            var markNumberingTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var trussNumberingTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };


            // Order matters: when merged dictionaries define the same key, WPF resolves it from
            // the one added last, so a key redefined in a later dictionary in this list overrides
            // the earlier definition.
            window.Resources.MergedDictionaries.Add(comboBoxDic);
            window.Resources.MergedDictionaries.Add(headerTemplatesDic);
            window.Resources.MergedDictionaries.Add(templatesDic);
            window.Resources.MergedDictionaries.Add(configTemplatesDic);
            window.Resources.MergedDictionaries.Add(partConfigTemplatesDic);
            window.Resources.MergedDictionaries.Add(customJoinTemplatesDic);
            window.Resources.MergedDictionaries.Add(hipValleyTemplatesDic);
            window.Resources.MergedDictionaries.Add(dimensioningTemplatesDic);
            window.Resources.MergedDictionaries.Add(markingConfigTemplatesDic);
            window.Resources.MergedDictionaries.Add(markNumberingTemplatesDic);
        }

        /// <summary>
        /// Adds only the truss member mark tab templates; when called after SetTemplateDictionaries
        /// on the same window, its keys take precedence over same-named keys from the general set.
        /// </summary>
        public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
        {
            var trussNumberingTemplatesDic = new ResourceDictionary
            { Source = new Uri("pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            window.Resources.MergedDictionaries.Add(trussNumberingTemplatesDic);
        }
    }
}
