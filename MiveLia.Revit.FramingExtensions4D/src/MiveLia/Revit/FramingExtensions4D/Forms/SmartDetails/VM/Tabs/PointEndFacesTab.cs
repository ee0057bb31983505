/*
 * Defines a tab view model that hands its add and remove callbacks and their guard functions
 * unchanged to MouseMoveChangeImageTabBase. It then sets its own tag and the pack URI of the image
 * the tab shows.
 */
using MiveLia.CommonControls.UI.TreeConfiguration.Classes;
using MiveLia.ElementUtils;
using MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;
using MiveLia.Revit.FramingExtensions4D.Forms.SmartDetails.VM;
using MiveLia.Wpf.Extensions.EventsHandlers.WeakAction;
using MiveLia.Wpf.Styles;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using View = Autodesk.Revit.DB.View;

namespace MiveLia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

public class PointEndFacesTab : MouseMoveChangeImageTabBase {
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern bool DeleteObject(nint hObject);

    public PointEndFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction
        , WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction
        , WeakFunc<bool> canAddTab
        , WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab) {
        // Using nameof keeps the tag string matched to the class name if the class is renamed.
        TAG = nameof(PointEndFacesTab);

        // This is a WPF pack URI into this assembly's resource folder. Only the file name goes
        // through LocalizedFileNameProvider, so the assembly and folder part stays fixed.
        TabInnerImage
            = $"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png")}";
    }
}
