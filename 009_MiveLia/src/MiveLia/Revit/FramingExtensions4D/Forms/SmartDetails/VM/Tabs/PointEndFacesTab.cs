using MiveLia.CommonControls.UI.TreeConfiguration.Classes;
using MiveLia.DataMemberIdentifiers.Sheet;
using MiveLia.ElementUtils;
using MiveLia.Geometry.DataTypes;
using MiveLia.Geometry.Extensions;
using MiveLia.GlobalConstants;
using MiveLia.Math.MinMax;
using MiveLia.Product_Parameters;
using MiveLia.Repositories.EntityManagers.Containers;
using MiveLia.Revit.CommonExtentions.CommonExtensions.GeometryExtensions.SheetViewportExtensions;
using MiveLia.Revit.Dimensions2D.Classes.Dim;
using MiveLia.Revit.Dimensions2D.Classes.Dim.Dims;
using MiveLia.Revit.Dimensions2D.Classes.MdDims;
using MiveLia.Revit.Dimensions2D.Classes.Strategies.DimOptimize.FittingDimStrategy.Util;
using MiveLia.Revit.Dimensions2D.Classes.Strategies.DimOptimize.ManualWatchConrolerIntersectFix.ComboBehavior;
using MiveLia.Revit.Dimensions2D.Extentions;
using MiveLia.Revit.FramingDimensioning.Classes;
using MiveLia.Revit.FramingDimensioning.VM.Tabs;
using MiveLia.Revit.FramingExtensions4D.Classes.Enums;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;
using MiveLia.Revit.FramingExtensions4D.Extensions.WpfControllers;
using MiveLia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using MiveLia.Revit.FramingExtensions4D.Forms.SmartDetails.VM;
using MiveLia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.TreeTypes;
using MiveLia.Revit.FramingExtensions4D.Interfaces.Entities;
using MiveLia.Revit.FramingExtensions4D.UseCases.InstallsInDetails.Controllers;
using MiveLia.Revit.FramingExtensions4D.VM.Nodes;
using MiveLia.Wpf.Extensions.EventsHandlers.WeakAction;
using MiveLia.Wpf.Styles;
using CsvHelper.Configuration;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using SheetViewports = MiveLia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers.SheetViewports;
using View = Autodesk.Revit.DB.View;

namespace MiveLia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

/// <summary>
/// Tab view model for the point end faces branch of the smart-detail tree; adding, removing and the
/// checks that allow either are handed to the base class as weak delegates.
/// </summary>
public class PointEndFacesTab : MouseMoveChangeImageTabBase {
    /// <summary>
    /// Win32 GDI call that frees a graphics object handle, such as one behind a bitmap; it returns
    /// false when the handle is not valid or is still selected into a device context.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern bool DeleteObject(nint hObject);

    public PointEndFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction
        , WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction
        , WeakFunc<bool> canAddTab
        , WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab) {
        // The tag is the type name, so renaming the class changes the identifier this tab is
        // stored and looked up under.
        TAG = nameof(PointEndFacesTab);

        // The pack URI points into this assembly's resources, so the localized file name must
        // exist there as a Resource for every culture the provider can return.
        TabInnerImage
            = $"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png")}";
    }
}
