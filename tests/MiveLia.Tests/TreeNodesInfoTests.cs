/*
 * xUnit tests for TreeNodesInfoVM, which holds the tree nodes for a frame host and configuration
 * type. They check SetTo, which copies node captions, images and visibility onto tabs matched by
 * TAG. They check the presets for log, siding, vertical siding, batten and nailer, and how a
 * concrete tool or an open-all tree changes visibility. They also check how GetPreviewImage builds
 * preview keys and how SetTabNames renames providers by stud type, including numbered nogging
 * rows.
 */
using System.Linq;
using Autodesk.Revit.DB.Structure;
using MiveLia.Revit.FramingExtensions4D;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using MiveLia.Revit.FramingExtensions4D.Forms;
using MiveLia.Revit.FramingExtensions4D.Forms.RP;
using MiveLia.Wpf.Extensions.ObservableCollections;
using Xunit;
using ConfigurationType = MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType;

namespace MiveLia.Tests
{
    public class TreeNodesInfoTests
    {
        private const string Tree = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        /// <summary>
        /// Each tab starts named "old" and visible, so a test can see which tabs SetTo renamed and
        /// which it left alone.
        /// </summary>
        private static ObservableCollectionEx<NameIRuleParameterProviderExtended> Tabs(params string[] tags)
        {
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            foreach (string tag in tags)
            {
                tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag, Name = "old", IsVisible = true });
            }
            return tabs;
        }

        [Fact]
        public void WallTreeIsCaptionedForTheHostAndPushedOntoTheTabs()
        {
            using var state = new FramingState();
            var tree = new TreeNodesInfoVM(FrameHostType.WallFrame);
            var tabs = Tabs("WallFraming", "FConnection", "VerHoleElements", "Bridging", "Unknown");
            tree.Ridge.IsVisible = false;
            tabs.Add(new NameIRuleParameterProviderExtended { TAG = "Ridge", IsVisible = true });

            // Tabs are matched by TAG. An unknown tag keeps "old". "Bridging" takes the Nogging
            // node's image, and a hidden Ridge node hides its tab.
            tree.SetTo(tabs);

            Assert.Equal("Wall Framing", tabs[0].Name);
            Assert.Equal(Tree + "Common_Settings.png", tabs[0].ImageResourceName);
            Assert.Equal("Free End Connection", tabs[1].Name);
            Assert.Equal("Vertical Service Holes", tabs[2].Name);
            Assert.Equal(tree.Nogging.ResourceImage, tabs[3].ImageResourceName);
            Assert.Equal("old", tabs[4].Name);
            Assert.False(tabs[5].IsVisible);
            Assert.Equal("Bridging", tree.Nogging2.PreviewResourceImage);
            // A null collection is accepted and changes nothing.
            tree.SetTo((ObservableCollectionEx<NameIRuleParameterProviderExtended>)null);
        }

        [Fact]
        public void OpenAllTreeLeavesTheTabsVisibility()
        {
            using var state = new FramingState(openAllTree: true);
            var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            var tabs = Tabs("LConnection");
            // With the whole tree opened, a hidden node still renames its tab but leaves the tab
            // visible.
            tree.SetTo(tabs);
            Assert.False(tree.LConnection.IsVisible);
            Assert.True(tabs[0].IsVisible);
            Assert.Equal("L Connection", tabs[0].Name);
        }

        [Fact]
        public void FloorAndRoofHostsTakeTheirPresetThenTheMaterialOverrides()
        {
            using var state = new FramingState(GLOBAL_STATE.HOST_FRAME_TYPE.ROOF);
            // A roof host keeps Ct Wood even with Steel, and takes roof captions and images from
            // the "RoofFrame" folder.
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame, StructuralMaterialType.Steel);

            Assert.Equal(FrameHostType.RoofFrame, roof.Ft);
            Assert.Equal(ConfigurationType.Wood, roof.Ct);
            Assert.Equal("Rafters and Plates", roof.WallFraming.DisplayName);
            Assert.Equal("RoofOpeningFrame", roof.WallFraming.PreviewResourceImage);
            Assert.Equal(Tree + "RoofFrame\\Noging.png", roof.Nogging.ResourceImage);
            Assert.Equal(Tree + "RoofFrame\\ContinuousNoging.png", roof.Nogging2.ResourceImage);
            Assert.Equal("Bridging", roof.Nogging.PreviewResourceImage);
            Assert.False(roof.LConnection.IsVisible);

            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Assert.Equal("FloorNogging", floor.Nogging.PreviewResourceImage);
            Assert.Equal("Ridge Joist", floor.Ridge.DisplayName);

            var steelWall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            // For a wall host, Steel changes the Nogging image to "Bridging.png".
            Assert.Equal(Tree + "Bridging.png", steelWall.Nogging.ResourceImage);
        }

        [Fact]
        public void PresetsLayerLogSidingVerticalSidingAndBatten()
        {
            using var state = new FramingState();
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.FloorFrame);
            Assert.Equal(ConfigurationType.WoodLog, log.Ct);
            Assert.Equal("Wood Log", log.Nogging.DisplayName);
            Assert.True(log.TConnection.IsVisible);

            var flooring = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
            Assert.Equal(ConfigurationType.Siding, flooring.Ct);
            Assert.Equal("Transverse Flooring", flooring.Nogging.DisplayName);
            Assert.Equal(Tree + "Roof_Flooring\\Common_Settings.png", flooring.CommonSettings.ResourceImage);
            Assert.True(flooring.CutOpenings.IsVisible);

            var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal(ConfigurationType.VerticalSiding, vertical.Ct);
            Assert.Equal(Tree + "VerticalSiding\\VerticalNoging.png", vertical.VerticalNogging.ResourceImage);

            var batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
            Assert.Equal(ConfigurationType.Batting, batten.Ct);
            Assert.Equal("Horizontal Nailer", batten.Nogging.DisplayName);
            Assert.False(batten.Nogging2.IsVisible);
            Assert.Equal("Vertical Nogging", batten.VerticalNogging.DisplayName);

            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Siding);
            Assert.Equal(ConfigurationType.Siding, nailer.Ct);
            Assert.True(nailer.TConnection.IsVisible);
            Assert.False(nailer.Brace.IsVisible);
            Assert.True(nailer.Nogging.IsVisible);
        }

        [Fact]
        public void ConcreteToolHidesGatedNodesUnlessTheTreeIsOpened()
        {
            using (new FramingState(material: StructuralMaterialType.Concrete))
            {
                // With a concrete tool, nodes gated on concrete are hidden in the nailer and
                // siding presets.
                Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood).Nogging.IsVisible);
                Assert.False(TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Brace.IsVisible);
            }
            using (new FramingState(material: StructuralMaterialType.Concrete, openAllTree: true))
            {
                // Opening the whole tree makes the concrete check true.
                Assert.True(TreeNodesInfoVM.IsConcreteVisible());
            }
        }

        [Fact]
        public void PreviewKeyFollowsConfigurationTypeTagAndStudType()
        {
            using var state = new FramingState();
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            // Log presets add "Log" in front of the key. A door king stud gives
            // "DoorFraming_King_Studs", a sill stud is taken from WindowFraming, and a bottom stud
            // gives the WallFraming bottom-plate cut.
            Assert.Equal("LogDoorFraming_King_Studs", log.GetPreviewImage("DoorFraming", StudType.KingStud));
            Assert.Equal("LogWindowFraming_Sill", log.GetPreviewImage("DoorFraming", StudType.SillStud));
            Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.GetPreviewImage("DoorFraming", StudType.BottomStud));
            Assert.Equal("LogNogging", log.GetPreviewImage("Nogging", StudType.NoggingStud));

            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // A header under OpeningFraming gives "WindowFraming_Header". A vertical stud gives
            // the tag alone, a bottom stud with any tag gives "WallFraming_Bottom_Plate", and
            // INVALID gives "OpeningFrame".
            Assert.Equal("WindowFraming_Header", wall.GetPreviewImage("OpeningFraming", StudType.TopSupportHeaderStud));
            Assert.Equal("WindowFraming", wall.GetPreviewImage("WindowFraming", StudType.VerticalStud));
            Assert.Equal("WallFraming_Bottom_Plate", wall.GetPreviewImage("Bottom_Plate_Other", StudType.BottomStud));
            Assert.Equal("OpeningFrame", wall.GetPreviewImage("Any", StudType.INVALID));

            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame) { Ct = ConfigurationType.Wood };
            Assert.Equal("FloorWallFraming_Top_Plate", floor.GetPreviewImage("WallFraming", StudType.TopStud));
            // A batten preset puts its nogging caption, "Horizontal Nailer", directly in front of
            // the key with no separator.
            Assert.Equal("Horizontal NailerOpeningFrame", TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).GetPreviewImage("X", StudType.WallEndFEnd));
        }

        [Fact]
        public void TabsAreRenamedFromStudTypeNamesAndRowsNumbered()
        {
            using var state = new FramingState();
            var nested = new ObservableCollectionEx<IRuleParameterExtendedProvider>
            {
                new RuleParameterExtendedProvider { TAG = "Sill", StudsType = StudType.SillStud },
                null
            };
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", DisplayName = "custom", StudsType = StudType.HeaderStud };
            opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = nested });
            var providers = new ObservableCollectionEx<IRuleParameterExtendedProvider>
            {
                new RuleParameterExtendedProvider { TAG = "Top", StudsType = StudType.TopStud },
                new RuleParameterExtendedProvider { TAG = "Group", GroupName = "Group name", StudsType = StudType.INVALID },
                new RuleParameterExtendedProvider { TAG = "CustomDisplayName", DisplayName = "mine", StudsType = StudType.KingStud },
                new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 0 },
                new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 3 },
                new NoggingBlockVm { StudsType = StudType.NoggingStud, Index = 1 },
                opening
            };
            var detail = new RuleParameterExtendedProvider { StudsType = StudType.KingStud, DisplayName = "kept" };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "WallFraming", RuleParamProvider = providers },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { detail } },
                new NameIRuleParameterProviderExtended { TAG = "Empty" }
            };

            // Providers are renamed by stud type, so TopStud gives "Top Plate" for wood. A
            // GroupName wins, and the two Custom-tagged providers keep their own names. Nogging
            // rows are numbered from Index: 0 has no number, and NoggingInfoVM at 3 gets "IV",
            // while NoggingBlockVm at 1 gets "2". Providers nested in a rule parameter's
            // ValueObject are named too, null entries are skipped, and the DetailsOnStud and empty
            // tabs stay as they are.
            TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Wood);

            Assert.Equal(new[] { "Top Plate", "Group name", "mine", "Log", "Log IV", "Log 2", "custom" }, providers.Select(p => p.DisplayName));
            Assert.Equal("Sill", nested[0].DisplayName);
            Assert.Equal("kept", detail.DisplayName);

            // For steel the same stud types give steel names, "Top Track" and "Bridging IV".
            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Steel);
            Assert.Equal("Top Track", providers[0].DisplayName);
            Assert.Equal("Bridging IV", providers[4].DisplayName);
        }
    }
}
