/*
 * Merges WPF resource dictionaries from this assembly's XAML files into a TreeConfigMainWindow, so
 * the combo boxes, headers and tab templates its content uses can be resolved by key.
 * SetTemplateDictionaries adds the general set. SetTrussNumberingTemplateDictionaries adds the
 * truss member mark templates on their own. Each call creates new dictionary instances, so calling
 * a method twice on one window merges the same resources twice.
 */
using System;
using System.Windows;
using MiveLia.CommonControls.UI.TreeConfiguration;


public static class TreeConfigWindowHelper
{
    public static void SetTemplateDictionaries(TreeConfigMainWindow window)
    {
        // The pack URI points into the named assembly's embedded resources. Setting Source loads
        // and parses the XAML at once, so a wrong path or bad markup throws here, before anything
        // is merged into the window.
        var combobox = new ResourceDictionary
        {
            Source = new Uri("pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml",
                UriKind.RelativeOrAbsolute)
        };

       
        var headers = new ResourceDictionary {Source = new Uri("pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute)};
        var templates = new ResourceDictionary
        {
            Source = new Uri(
                "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml",
                UriKind.RelativeOrAbsolute)
        };
        var configTemplates = new ResourceDictionary
        {
            Source = new Uri(
                "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        var tabTemplates = new ResourceDictionary
        {
            Source = new Uri(
                "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        var customJoinTabTemplates = new ResourceDictionary
        {
            Source = new Uri(
                "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        var hipValleyTabTemplates = new ResourceDictionary
        {
            Source = new Uri(
                "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        var dimensioningTabTemplates = new ResourceDictionary
        {
            Source = new Uri(
                "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        var tabTemplatesCnc = new ResourceDictionary
        {
            Source = new Uri("pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute)
        };

        var tabTemplatesTrussNumberingSetup = new ResourceDictionary
        {
            Source = new Uri("pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml",
                UriKind.RelativeOrAbsolute)
        };

        var tabTrussMemberMark = new ResourceDictionary
        {
            Source = new Uri("pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };

        // In WPF, merged dictionaries added later take precedence for duplicate keys.
        // ComboBox.xaml therefore has the lowest priority and the truss numbering setup templates
        // the highest.
        window.Resources.MergedDictionaries.Add(combobox);
        window.Resources.MergedDictionaries.Add(headers);
        window.Resources.MergedDictionaries.Add(templates);
        window.Resources.MergedDictionaries.Add(configTemplates);
        window.Resources.MergedDictionaries.Add(tabTemplates);
        window.Resources.MergedDictionaries.Add(customJoinTabTemplates);
        window.Resources.MergedDictionaries.Add(hipValleyTabTemplates);
        window.Resources.MergedDictionaries.Add(dimensioningTabTemplates);
        window.Resources.MergedDictionaries.Add(tabTemplatesCnc);
        window.Resources.MergedDictionaries.Add(tabTemplatesTrussNumberingSetup);
    }

    /// <summary>
    /// Adds the truss member mark templates on top of whatever the window already merged, giving
    /// them priority over earlier dictionaries with the same keys.
    /// </summary>
    public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
    {
        var tabTrussMemberMark = new ResourceDictionary
        {
            Source = new Uri("pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };
        window.Resources.MergedDictionaries.Add(tabTrussMemberMark);
    }

   
}
