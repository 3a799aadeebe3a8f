/*
 * Merges the shared XAML resource dictionaries into a tree configuration window, so its combo
 * boxes, headers and configuration tabs can find their templates. SetTemplateDictionaries loads
 * ten dictionaries from this assembly through pack URIs and adds them in a fixed order.
 * SetTrussNumberingTemplateDictionaries adds the truss member mark tab templates on their own, for
 * windows that need them.
 */
using System;
using System.Windows;
using Ac.Revit.Framing4D.UI.ViewModels;
using VelreTia.CommonControls.UI.TreeConfiguration;

namespace VelreTia.Revit.FramingExtensions4D.Forms
{
    public static class TreeConfigWindowHelper
    {
        /// <summary>
        /// Call this before the window's content loads, because StaticResource references resolved
        /// earlier will not find these keys. Calling it again on the same window adds a second set
        /// of dictionaries.
        /// </summary>
        public static void SetTemplateDictionaries(TreeConfigMainWindow window)
        {
            // Setting Source loads the XAML immediately, so a path that does not match a compiled
            // resource in the assembly throws here, before any dictionary is merged.
            var comboTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml", UriKind.RelativeOrAbsolute) };
            var headerTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var smartTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml", UriKind.RelativeOrAbsolute) };
            var configTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var partTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var customJoinTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var hipValleyTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var dimensioningTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            var markingTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute) };
            var numberingSetupTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            
            // Order matters. When two merged dictionaries define the same key, the one added later
            // wins, so the numbering setup templates override any matching keys from the earlier
            // dictionaries.
            window.Resources.MergedDictionaries.Add(comboTemplates);
            window.Resources.MergedDictionaries.Add(headerTemplates);
            window.Resources.MergedDictionaries.Add(smartTemplates);
            window.Resources.MergedDictionaries.Add(configTemplates);
            window.Resources.MergedDictionaries.Add(partTabTemplates);
            window.Resources.MergedDictionaries.Add(customJoinTabTemplates);
            window.Resources.MergedDictionaries.Add(hipValleyTabTemplates);
            window.Resources.MergedDictionaries.Add(dimensioningTabTemplates);
            window.Resources.MergedDictionaries.Add(markingTemplates);
            window.Resources.MergedDictionaries.Add(numberingSetupTabTemplates);
        }

        public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
        {
            var trussMemberMarkTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            // Independent of SetTemplateDictionaries. If both are called, whichever runs second
            // adds its dictionaries later and wins on shared keys.
            window.Resources.MergedDictionaries.Add(trussMemberMarkTabTemplates);
        }
    }
}
