/*
 * xUnit tests for the part-configuration and smart-details tabs. They check the tag, caption and
 * default 2D/3D images of a tab, and how the image folder changes with host frame type and
 * material inside a FramingState. They check how hovering over a UiGroupCaption swaps images and
 * how leaving restores them. They also check that add and remove commands run their weak actions
 * only when allowed, the tab builder, and the fallback to English images for another language.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using MiveLia.CommonControls.UI.TreeConfiguration.Classes;
using MiveLia.Revit.FramingExtensions4D;
using MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using MiveLia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using MiveLia.Utilities.AppDomainUtils;
using MiveLia.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace MiveLia.Tests
{
    public class FramingTabsTests
    {
        /// <summary>
        /// The pack URI prefix shared by every tab image, so tests can compare only the part after
        /// it.
        /// </summary>
        private const string Resources = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

        [Fact]
        public void TabHasCaptionTagAndDefaultImages()
        {
            using var state = new FramingState();
            var tab = new CncNailingTab();
            // TAG is the class name, the inner image is the 2D file and the outer image is the 3D
            // file.
            Assert.Equal("CncNailingTab", tab.TAG);
            Assert.Equal("CNC Nailing", tab.DisplayName);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);
            Assert.Equal("Inner Corner, Inner Sheathing", new LInnerCornerInnerTabProvider().DisplayName);
        }

        [Fact]
        public void ImageFolderFollowsHostTypeAndSteelTool()
        {
            // Returns the inner image path without the Resources prefix. The FramingState built
            // with the given host and material is disposed when Folder returns, so each call sees
            // only its own pair.
            string Folder(GLOBAL_STATE.HOST_FRAME_TYPE host, StructuralMaterialType material, string basePath)
            {
                using var state = new FramingState(host, material);
                var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Resources + basePath, BaseImageName = "T" };
                tab.SetDefaultImages();
                return tab.TabInnerImage.Substring(Resources.Length);
            }

            // Only the "Images" segment changes. With a wood host, Steel gives "ImagesM". A roof
            // host shares the floor folders, so ROOF with Wood gives "ImagesFloorWood". FLOOR with
            // Steel gives "ImagesFloorMetal". A segment after "NonSheathingParts\" changes the
            // same way.
            Assert.Equal("Images\\Tabs\\T_2D.png", Folder(GLOBAL_STATE.HOST_FRAME_TYPE.WOOD, StructuralMaterialType.Wood, "Images\\Tabs\\"));
            Assert.Equal("ImagesM\\Tabs\\T_2D.png", Folder(GLOBAL_STATE.HOST_FRAME_TYPE.WOOD, StructuralMaterialType.Steel, "Images\\Tabs\\"));
            Assert.Equal("ImagesFloorWood\\Tabs\\T_2D.png", Folder(GLOBAL_STATE.HOST_FRAME_TYPE.ROOF, StructuralMaterialType.Wood, "Images\\Tabs\\"));
            Assert.Equal("ImagesFloorMetal\\Tabs\\T_2D.png", Folder(GLOBAL_STATE.HOST_FRAME_TYPE.FLOOR, StructuralMaterialType.Steel, "Images\\Tabs\\"));
            Assert.Equal("NonSheathingParts\\Images\\T_2D.png", Folder(GLOBAL_STATE.HOST_FRAME_TYPE.WOOD, StructuralMaterialType.Wood, "NonSheathingParts\\Images\\"));
            Assert.Equal("NonSheathingParts\\ImagesM\\T_2D.png", Folder(GLOBAL_STATE.HOST_FRAME_TYPE.WOOD, StructuralMaterialType.Steel, "NonSheathingParts\\Images\\"));
            Assert.Equal("NonSheathingParts\\ImagesFloorMetal\\T_2D.png", Folder(GLOBAL_STATE.HOST_FRAME_TYPE.FLOOR, StructuralMaterialType.Steel, "NonSheathingParts\\Images\\"));
            Assert.Equal("NonSheathingParts\\ImagesFloorWood\\T_2D.png", Folder(GLOBAL_STATE.HOST_FRAME_TYPE.FLOOR, StructuralMaterialType.Wood, "NonSheathingParts\\Images\\"));
        }

        [Fact]
        public void HoverShowsTheCaptionsImagesAndLeavingRestoresThem()
        {
            using var state = new FramingState();
            var tab = new CncNailingTab();
            string inner = tab.TabInnerImage, outer = tab.TabOutterImage;

            // DisplayImage "Wide" adds "_Wide" to the inner 2D name; a whitespace-only secondary
            // image leaves the outer image unchanged.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Wide", DisplayImageSecondary = " " });
            Assert.EndsWith("CNC_Nailing_Tab1_2D_Wide.png", tab.TabInnerImage);
            Assert.Equal(outer, tab.TabOutterImage);

            // A parameter that is not a UiGroupCaption is ignored, so the hovered image from the
            // last caption stays.
            tab.MouseEnterCommand.Execute("not a caption");
            Assert.EndsWith("CNC_Nailing_Tab1_2D_Wide.png", tab.TabInnerImage);

            // A caption with no DisplayImage puts the inner image back to its default while "Deep"
            // is added to the outer 3D name.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImageSecondary = "Deep" });
            Assert.Equal(inner, tab.TabInnerImage);
            Assert.EndsWith("CNC_Nailing_Tab1_3D_Deep.png", tab.TabOutterImage);

            // Leaving restores both default images whatever hovering changed.
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal((inner, outer), (tab.TabInnerImage, tab.TabOutterImage));
        }

        [Fact]
        public void AddAndRemoveRunTheActionsWhenAllowed()
        {
            var added = new List<TreeViewTabProviderWithAddRemove>();
            var removed = new List<TreeViewTabProviderWithAddRemove>();
            bool canRemove = false;
            // The tab passes itself to the add or remove action; the fourth argument is the check
            // that allows removal.
            var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add),
                new WeakAction<TreeViewTabProviderWithAddRemove>(removed.Add), null, new WeakFunc<bool>(() => canRemove));

            // The remove request is dropped while the check gives false, so only the add action
            // has run.
            tab.AddTabCommand.Execute(null);
            tab.RemoveTabCommand.Execute(null);
            Assert.Equal(new[] { tab }, added);
            Assert.Empty(removed);

            canRemove = true;
            tab.RemoveTabCommand.Execute(null);
            Assert.Equal(new[] { tab }, removed);
        }

        [Fact]
        public void BuilderMakesATabFromItsSettings()
        {
            var added = new List<TreeViewTabProviderWithAddRemove>();
            object data = new object();
            TreeViewTabProviderWithAddRemove tab = AddRemoveConfigurationTabBuilder.InitNew()
                .SetTagName("Marking").SetDisplayName("Marking tab").SetDataContext(data)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add)).Build();

            Assert.Equal(("Marking", "Marking tab", data), (tab.TAG, tab.DisplayName, tab.Data));
            // A tab built with no inner image gets the SidingNailing 2D image as default, and
            // SetTabInnerImage replaces it.
            Assert.EndsWith("SidingNailing_Tab_2D.png", tab.TabInnerImage);
            tab.AddTabCommand.Execute(null);
            Assert.Equal(new[] { tab }, added);
            Assert.Equal("X", AddRemoveConfigurationTabBuilder.InitNew().SetTabInnerImage("X").Build().TabInnerImage);
        }

        [Fact]
        public void SmartDetailsTabsShowTheEnglishImageWhereNoLocalizedOneShips()
        {
            // The desired language belongs to the session, so the finally block puts "en" back for
            // the tests that follow.
            ConfigAppDomain.SetDesiredLanguage("de");
            try
            {
                var side = new PointSideFacesTab(null, null, null, null);
                Assert.Equal("PointSideFacesTab", side.TAG);
                // With "de" chosen, the English "_EN" image is still used for these tabs.
                Assert.Equal("pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\PointSideFacesTree_Tab1_2D_EN.png", side.TabInnerImage);
                Assert.EndsWith("\\PointEndFacesTree_Tab1_2D_EN.png", new PointEndFacesTab(null, null, null, null).TabInnerImage);
            }
            finally
            {
                ConfigAppDomain.SetDesiredLanguage("en");
            }
        }
    }
}
