/*
 * Works like the end-faces tab, but for side faces. It forwards the same four weak delegates to
 * MouseMoveChangeImageTabBase and sets its own tag and image.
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

public class PointSideFacesTab : MouseMoveChangeImageTabBase {
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern bool DeleteObject(nint hObject);

    public PointSideFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction
        , WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction
        , WeakFunc<bool> canAddTab
        , WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab) {
        // The tag comes from nameof, so it differs from the end-faces tab and follows any rename
        // of this class.
        TAG = nameof(PointSideFacesTab);

        // The URI shares its prefix with the end-faces tab. Only the base file name passed to
        // LocalizedFileNameProvider differs.
        TabInnerImage
            = $"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png")}";
    }
}
