/*
 * Builds the caption, tree icon, preview-image key and visibility flag for each node of a framing
 * settings tree, holding one TreeNodeInfoVM per node, and pushes them onto the real tab list. A
 * constructor or a static factory picks the variant from the frame host and configuration type.
 * GetFloorInfo and GetRoofInfo start from a default tree. The siding, vertical siding and batten
 * trees are stacked on GetLogInfo, with each layer overwriting what the one below set, so the
 * order of assignments decides the final values. SetTo copies node data onto another instance or
 * onto tabs matched by TAG, SetTabNames renames tab entries from their stud types, and
 * GetPreviewImage turns a tab tag and stud type into a preview key.
 */
using Autodesk.Revit.DB.Structure;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.Mark;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;
using MiveLia.Wpf.Extensions.ObservableCollections;
using System.Linq;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using Config = MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using MiveLia.Revit.FramingExtensions4D.Forms.RP;
using System;

namespace MiveLia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds twenty TreeNodeInfoVM nodes plus the host and configuration type that the preview and
    /// naming logic read. Each new instance creates its own node objects in the field initializers.
    /// SetTo(TreeNodesInfoVM) can make two instances hold the same node objects, and after that a
    /// caption, icon or visibility change made through one instance is seen through the other as
    /// well.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Host type of the tree. It starts as FloorFrame, so a tree built with the parameterless
        /// constructor reports FloorFrame until a factory or the (ft, mt) constructor sets it.
        /// GetPreviewImage reads it only for the Wood configuration, where any value other than
        /// WallFrame selects the Floor prefix.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Configuration type that GetPreviewImage maps to a key prefix and that SetTabNames passes
        /// to the stud-type name lookup. No constructor sets it, so it holds the enum's default
        /// value until a factory, a caller or SetTo assigns one. It must be set before those two
        /// methods are used for their results to match the configuration.
        /// </summary>
        private Config.ConfigurationType ct;
        /// <summary>
        /// Field initializers run on every construction, before any constructor body, so captions
        /// read through FramingLocalizationUtils reflect the language active at that moment. The
        /// icons are WPF pack URIs into the assembly's Tree image folder. The floor, roof, log,
        /// nailer, siding and batten factories later replace most of them with files from their own
        /// subfolders.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
            "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
            "CommonSettings", "WallFrame");

        /// <summary>
        /// The fixed English caption here does not survive construction, because the parameterless
        /// constructor, which every constructor runs, rewrites WallFraming's DisplayName from
        /// GLOBAL_STATE.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM(
            "Wall Framing",
            "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
            "WallFraming", "OpeningFrame");

        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
            "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png",
            "WindowFraming", "WindowFraming");

        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
            "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png",
            "DoorFraming", "DoorFraming");

        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
            "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png",
            "OpeningFraming", "OpeningFrame");

        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionLConnection", ""),
            "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png",
            "LConnection", "OpeningFrame");

        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(
               FramingLocalizationUtils.GetString("globalCaptionTConnection", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png",
               "TConnection", "OpeningFrame");

        /// <summary>
        /// The caption looked up here with the free-end key is replaced in the parameterless
        /// constructor by the text of a different key, globalCaptionFConnection, so this lookup's
        /// result is never what the tree shows.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(
               FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png",
               "FConnection", "OpeningFrame");

        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png",
                 "VConnection", "OpeningFrame");

        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png",
                 "Ridge", "OpeningFrame");

        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
                 "Nogging", "Nogging");

        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
                 "Nogging", "Bridging");

        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png",
                 "Nogging", "SecondaryNoggingNotAlternating");

        /// <summary>
        /// The service-hole, additional-element and detail nodes start with wall captions. The
        /// floor and roof factories relabel them with floor-specific keys. The log-based factories
        /// hide all of them except the horizontal and vertical additional-element nodes, and the
        /// siding factory then shows CutOpenings again.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png",
                 "Nogging", "HorizontalServiceHoles");

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png",
                 "Nogging", "AddHorElement");

        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
                 "Nogging", "AddVerHoles");

        /// <summary>
        /// Shares the VerticalHoles icon with _vertHolesElements and the AddDetailsonHorizontal
        /// preview key with _detailsOnHorElements. The floor and roof factories give it the
        /// DetailsOnHorizontal icon instead.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
                 "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png",
                 "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png",
                 "Nogging", "AddVerElement");

        /// <summary>
        /// The floor and roof factories leave Brace's preview key without a Floor or Roof prefix.
        /// The log, nailer and siding-based factories hide it, and the siding factory re-enables it
        /// through IsBraceVisible.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
               "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png",
                 "Brace", "Bracing");

        /// <summary>
        /// The setter only stores the value. Node icons, captions and previews are not rebuilt, so
        /// a changed host affects only later GetPreviewImage calls and later SetTo copies.
        /// </summary>
        public FrameHostType Ft
        {
            get { return _ft; }
            set
            {
                _ft = value;
            }
        }
        /// <summary>
        /// Also a plain store with no side effects. SetTabNames and GetPreviewImage read the
        /// current value at the time of the call, so assigning Ct after those calls does not change
        /// names or keys already produced.
        /// </summary>
        public Config.ConfigurationType Ct
        {
            get { return ct; }
            set
            {
                ct = value;
            }
        }
        /// <summary>
        /// Each node property below swaps the whole node object rather than its contents.
        /// SetTo(TreeNodesInfoVM) relies on these setters to make another instance share this
        /// instance's nodes.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }
        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }
        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }

        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }
        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }
        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }
        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }

        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }

        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }
        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }

        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }

        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }

        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }

        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }

        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }

        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }

        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }

        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }

        /// <summary>
        /// Builds a tree for a host type and structural material. For non-wall hosts it first
        /// builds a complete floor or roof tree and adopts its node objects, then adjusts the two
        /// nogging nodes. A wall host keeps the initializer defaults except for Nogging2's preview
        /// key. The material is checked only against Steel, so any other material leaves the steel
        /// adjustments out.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            Ft = ft;
            // GetFloorInfo and GetRoofInfo use the parameterless constructor, so this step does
            // not recurse. SetTo then makes this instance hold the new tree's node objects and
            // also copies that tree's Ft and Ct, which sets Ct to Wood.
            if (ft != FrameHostType.WallFrame)
            {
                // RoofFrame takes the roof tree. Every other non-wall host, FloorFrame included,
                // takes the floor tree.
                if (ft == FrameHostType.RoofFrame)
                {
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    GetFloorInfo().SetTo(this);
                }
            }
            // For steel, both nogging nodes switch to the Bridging icon, and Nogging's preview key
            // becomes Bridging. These writes come after the floor or roof copy, so they land on
            // the node objects adopted from that tree.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // This line sits outside the steel check, so for every host and material Nogging2's
            // preview key ends as Bridging. On floor and roof trees it replaces the Floor- or
            // Roof-prefixed key that the factory had set.
            _nogging2.PreviewResourceImage = "Bridging";
            // Runs after the steel block, so for floor and roof hosts these host-specific icons
            // replace the Bridging icons. The folder name is the enum name itself: FloorFrame
            // gives Tree\FloorFrame\Noging.png and Tree\FloorFrame\ContinuousNoging.png, the same
            // files GetFloorInfo already chose.
            if (ft != FrameHostType.WallFrame)
            {
                string fth = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                         + fth + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                          + fth + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Sets the captions that depend on global state. WallFraming's caption is the host string
        /// from GLOBAL_STATE followed by the localized framing word, or a roof-specific caption
        /// when GLOBAL_STATE reports a roof. It follows the global host, not Ft, which at this
        /// point is still the FloorFrame default.
        /// </summary>
        public TreeNodesInfoVM()
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }
            // The four connection captions are looked up again here. Only FConnection uses a
            // different key than its field initializer, so only its text can differ from the
            // initial value.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Builds a wood floor tree. It uses icons from the FloorFrame subfolder and floor-specific
        /// captions, shows the window and ridge nodes, and hides the door and the L, T and V
        /// connection nodes. It then prefixes Floor onto the preview keys of twelve nodes. Nodes
        /// and properties it does not touch keep the values they were created with.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // The parameterless constructor is used so that neither the floor or roof copy nor the
            // nogging adjustments run here. Those run in the (ft, mt) constructor that calls this
            // factory.
            TreeNodesInfoVM tree = new TreeNodesInfoVM();
            tree.Ft = FrameHostType.FloorFrame;
            tree.Ct = Config.ConfigurationType.Wood;
            tree.CommonSettings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            tree.WallFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            tree.WindowFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            tree.DoorFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            tree.OpeningFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            tree.LConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            tree.TConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            tree.FConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            tree.VConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            tree.Ridge.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            tree.Nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            tree.Brace.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            tree.HorAdditionalElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            tree.VerAdditionalElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            tree.CutOpenings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            tree.DetailsOnHorElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            tree.DetailsOnStud.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            tree.VertHolesElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // CommonSettings gets a complete key here instead of a prefix, so it is left out of
            // the prefix pass below.
            tree.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            tree.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            tree.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            tree.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            tree.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            tree.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            tree.WindowFraming.IsVisible = true;
            tree.DoorFraming.IsVisible = false;
            tree.Ridge.IsVisible = true;

            tree.LConnection.IsVisible = false;
            tree.TConnection.IsVisible = false;
            tree.VConnection.IsVisible = false;
            tree.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Each listed key gets Floor in front: Nogging becomes FloorNogging, and
            // SecondaryNoggingNotAlternating becomes FloorSecondaryNoggingNotAlternating. Running
            // the pass twice on one tree would stack the prefix, so it must run only once, on a
            // freshly built tree. Nodes not listed, such as CutOpenings, keep unprefixed keys.
            string floor = "Floor";
            tree.WallFraming.PreviewResourceImage = floor + tree.WallFraming.PreviewResourceImage;
            tree.WindowFraming.PreviewResourceImage = floor + tree.WindowFraming.PreviewResourceImage;
            tree.DoorFraming.PreviewResourceImage = floor + tree.DoorFraming.PreviewResourceImage;
            tree.OpeningFraming.PreviewResourceImage = floor + tree.OpeningFraming.PreviewResourceImage;
            tree.LConnection.PreviewResourceImage = floor + tree.LConnection.PreviewResourceImage;
            tree.TConnection.PreviewResourceImage = floor + tree.TConnection.PreviewResourceImage;
            tree.FConnection.PreviewResourceImage = floor + tree.FConnection.PreviewResourceImage;
            tree.VConnection.PreviewResourceImage = floor + tree.VConnection.PreviewResourceImage;
            tree.Ridge.PreviewResourceImage = floor + tree.Ridge.PreviewResourceImage;
            tree.Nogging.PreviewResourceImage = floor + tree.Nogging.PreviewResourceImage;
            tree.Nogging2.PreviewResourceImage = floor + tree.Nogging2.PreviewResourceImage;
            tree.VerticalNogging.PreviewResourceImage = floor + tree.VerticalNogging.PreviewResourceImage;
            tree.Brace.PreviewResourceImage = tree.Brace.PreviewResourceImage;

            return tree;
        }

        /// <summary>
        /// Same layout as GetFloorInfo, but with the RoofFrame icon folder and the Roof prefix. The
        /// captions reuse the floor localization keys, so a roof tree shows the same labels for
        /// stud details, horizontal details, service holes and the ridge as a floor tree. Only
        /// CommonSettings gets its own RoofWallFrame preview key.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM tree = new TreeNodesInfoVM();
            tree.Ft = FrameHostType.RoofFrame;
            tree.Ct = Config.ConfigurationType.Wood;
            tree.CommonSettings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            tree.WallFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            tree.WindowFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            tree.DoorFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            tree.OpeningFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            tree.LConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            tree.TConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            tree.FConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            tree.VConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            tree.Ridge.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            tree.Nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            tree.Brace.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            tree.HorAdditionalElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            tree.VerAdditionalElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            tree.CutOpenings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            tree.DetailsOnHorElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            tree.DetailsOnStud.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            tree.VertHolesElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            // Assigned as a complete key, so CommonSettings is not part of the Roof prefix pass
            // below.
            tree.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            tree.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            tree.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            tree.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            tree.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            tree.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Visibility matches the floor tree: the window and ridge nodes are shown, and the
            // door and the L, T and V connection nodes are hidden. The F connection, brace and
            // extra-element nodes keep whatever visibility they were created with.
            tree.WindowFraming.IsVisible = true;
            tree.DoorFraming.IsVisible = false;
            tree.Ridge.IsVisible = true;

            tree.LConnection.IsVisible = false;
            tree.TConnection.IsVisible = false;
            tree.VConnection.IsVisible = false;
            tree.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // For example, "OpeningFrame" becomes "RoofOpeningFrame".
            string roof = "Roof";
            tree.WallFraming.PreviewResourceImage = roof + tree.WallFraming.PreviewResourceImage;
            tree.WindowFraming.PreviewResourceImage = roof + tree.WindowFraming.PreviewResourceImage;
            tree.DoorFraming.PreviewResourceImage = roof + tree.DoorFraming.PreviewResourceImage;
            tree.OpeningFraming.PreviewResourceImage = roof + tree.OpeningFraming.PreviewResourceImage;
            tree.LConnection.PreviewResourceImage = roof + tree.LConnection.PreviewResourceImage;
            tree.TConnection.PreviewResourceImage = roof + tree.TConnection.PreviewResourceImage;
            tree.FConnection.PreviewResourceImage = roof + tree.FConnection.PreviewResourceImage;
            tree.VConnection.PreviewResourceImage = roof + tree.VConnection.PreviewResourceImage;
            tree.Ridge.PreviewResourceImage = roof + tree.Ridge.PreviewResourceImage;
            tree.Nogging.PreviewResourceImage = roof + tree.Nogging.PreviewResourceImage;
            tree.Nogging2.PreviewResourceImage = roof + tree.Nogging2.PreviewResourceImage;
            tree.VerticalNogging.PreviewResourceImage = roof + tree.VerticalNogging.PreviewResourceImage;
            tree.Brace.PreviewResourceImage = tree.Brace.PreviewResourceImage;

            return tree;
        }
        /// <summary>
        /// Builds the wood-log tree that the siding, vertical siding and batten factories start
        /// from. It begins with a wall-frame tree, so Ft is WallFrame. Icons come from the Log
        /// subfolder, most preview keys become LogOpeningFrame, and the four connection nodes are
        /// shown while Brace and Ridge are hidden.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Passing WallFrame skips the floor or roof copy and the host-specific nogging icons,
            // and the default Wood material skips the steel branch. Nogging2's preview therefore
            // arrives as Bridging and is replaced below.
            TreeNodesInfoVM tree = new TreeNodesInfoVM(FrameHostType.WallFrame);
            tree.Ct = Config.ConfigurationType.WoodLog;
            tree.CommonSettings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            tree.CommonSettings.PreviewResourceImage = "LogWallFrame";
            tree.WallFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            tree.WindowFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";

            // The window, opening and nogging previews all share LogOpeningFrame. DoorFraming's
            // preview is also set here, but a later assignment below replaces it with the
            // bottom-plate-cut key.
            tree.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            tree.DoorFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            tree.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            tree.OpeningFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            tree.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            tree.LConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            tree.TConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            tree.FConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            tree.VConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            tree.Ridge.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";

            tree.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tree.Nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            tree.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            tree.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A fixed, unlocalized caption. GetSidingInfo replaces it with a localized caption on
            // every tree built on top of this one.
            tree.Nogging.DisplayName = "Wood Log";
            tree.Brace.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Brace and Ridge are hidden, and all four connection nodes are shown. This is the
            // reverse of the floor and roof trees for the L, T and V nodes.
            tree.Brace.IsVisible = false;
            tree.Ridge.IsVisible = false;

            tree.LConnection.IsVisible = true;
            tree.TConnection.IsVisible = true;
            tree.VConnection.IsVisible = true;
            tree.FConnection.IsVisible = true;
            // Of the extra-element nodes, only the horizontal and vertical additional elements
            // stay visible. Cut openings, vertical holes and both detail nodes are hidden.
            tree.CutOpenings.IsVisible = false;
            tree.HorAdditionalElements.IsVisible = true;
            tree.DetailsOnStud.IsVisible = false;
            tree.VerAdditionalElements.IsVisible = true;
            tree.VertHolesElements.IsVisible = false;
            tree.DetailsOnHorElements.IsVisible = false;

            // These later writes decide the final values. DoorFraming's preview becomes
            // LogWallFraming_Bottom_Plate_Cut, and Nogging2 gives up the Log icon set above for
            // the generic Tree\Noging.png.
            tree.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            tree.LConnection.PreviewResourceImage = "LogOpeningFrame";
            tree.TConnection.PreviewResourceImage = "LogOpeningFrame";
            tree.FConnection.PreviewResourceImage = "LogOpeningFrame";
            tree.VConnection.PreviewResourceImage = "LogOpeningFrame";
            tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return tree;
        }
        /// <summary>
        /// Builds a nailer tree for the configuration passed in cf, which becomes Ct and so drives
        /// the GetPreviewImage prefix. Every icon set here comes from the Nail subfolder, and
        /// bracing is hidden. Preview keys stay at the wall defaults except CommonSettings.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            // Same wall-frame base as GetLogInfo, so Ft is WallFrame. Nogging2's preview key stays
            // Bridging, because this method does not set it.
            TreeNodesInfoVM tree = new TreeNodesInfoVM(FrameHostType.WallFrame);
            tree.Ct = cf;
            tree.CommonSettings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            tree.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            tree.WallFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            tree.WindowFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            tree.DoorFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            tree.OpeningFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            tree.LConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            tree.TConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            tree.FConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            tree.VConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            tree.Ridge.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            tree.Nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";

            tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            tree.Brace.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            tree.Brace.IsVisible = false;

            // Horizontal nogging is shown unless IsConcreteVisible returns false, which happens
            // when the concrete tool is active and OPEN_ALL_TREE is off. TConnection is written
            // twice below, and the later value, true, is the one that stays.
            tree.Nogging.IsVisible = IsHorizontalNoggingVisible(tree.Ct);
            tree.Nogging2.IsVisible = true;
            tree.TConnection.IsVisible = false;
            tree.DetailsOnStud.IsVisible = false;
            tree.CutOpenings.IsVisible = false;
            tree.HorAdditionalElements.IsVisible = true;
            tree.VerAdditionalElements.IsVisible = true;
            tree.VertHolesElements.IsVisible = false;
            tree.DetailsOnHorElements.IsVisible = false;
            tree.TConnection.IsVisible = true;

            return tree;
        }

        /// <summary>
        /// Builds on GetSidingInfo, then switches Ct to VerticalSiding, which changes the
        /// GetPreviewImage prefix from Log to VerticalSiding. The visibility and captions
        /// GetSidingInfo chose for the host are kept; only preview keys and a few icons change. For
        /// floor and roof hosts, the VerticalSidingOpeningFrame keys replace the LogOpeningFrame
        /// ones set there.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            var tree = GetSidingInfo(ft);
            tree.Ct = Config.ConfigurationType.VerticalSiding;
            tree.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            tree.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tree.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tree.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tree.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tree.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            tree.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tree.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            // Of the two VerticalNogging icon writes, the second one stands. CommonSettings gets
            // the same vertical-siding icon for every host, replacing the _Flooring icon that
            // GetSidingInfo chose for floors and roofs.
            tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            tree.CommonSettings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

            return tree;
        }

        /// <summary>
        /// Builds the siding tree on top of GetLogInfo, then branches on the host. Floor and roof
        /// hosts get the flooring layout: icons from Floor_Flooring or Roof_Flooring, flooring
        /// captions and a reduced set of visible nodes. A wall host keeps the log layout with
        /// vertical-siding icons. The settings after the branch apply to every host. Ft is not
        /// changed, so it stays WallFrame from GetLogInfo.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            var tree = GetLogInfo(ft);
            tree.Ct = Config.ConfigurationType.Siding;
            tree.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            tree.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            tree.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // Any host other than WallFrame uses Floor unless it is RoofFrame. For example, a roof
            // host's common-settings icon is Tree\Roof_Flooring\Common_Settings.png.
            if (ft != FrameHostType.WallFrame)
            {
                string fth = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    fth = "Roof";
                }
                tree.CommonSettings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                + fth + "_Flooring\\Common_Settings.png";
                tree.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                tree.WallFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                 + fth + "_Flooring\\Wall_Framing.png";
                tree.WindowFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                   + fth + "_Flooring\\Window_Framing.png";
                tree.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                tree.DoorFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\Door_Framing.png";
                tree.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                tree.OpeningFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\Opening_Framing.png";
                tree.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                tree.LConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\L_Connections.png";
                tree.TConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\T_Connections.png";
                tree.FConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\Free_End_Connection.png";
                tree.VConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\V_Connections.png";
                tree.Ridge.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\Ridge.png";


                // Both nogging nodes reuse the flooring folder's Common_Settings icon. Nogging2 is
                // captioned Flooring with a fixed string, while the other two flooring captions
                // below come from localization.
                tree.Nogging.PreviewResourceImage = "LogOpeningFrame";
                tree.Nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\Common_Settings.png";
                tree.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\Common_Settings.png";
                tree.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\FLFlooring.png";
                tree.Nogging2.DisplayName = "Flooring";
                tree.Brace.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Flooring\\Bracing.png";
                tree.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                tree.WallFraming.IsVisible = true;
                tree.WindowFraming.IsVisible = true;
                tree.DoorFraming.IsVisible = false;
                tree.LConnection.IsVisible = false;
                tree.FConnection.IsVisible = true;
                tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
                tree.VConnection.IsVisible = false;
                tree.TConnection.IsVisible = false;
                tree.Nogging2.IsVisible = true;
                tree.Brace.IsVisible = false;
                tree.VerticalNogging.IsVisible = true;
                tree.Nogging.IsVisible = IsHorizontalNoggingVisible(tree.Ct);
                tree.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                tree.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");

                // The additional-element and cut-opening icons come from the FloorFrame or
                // RoofFrame folder that GetFloorInfo and GetRoofInfo use, not from the _Flooring
                // folder. For a roof host, CutOpenings gets Tree\RoofFrame\CutOpenings.png.
                tree.VerAdditionalElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "Frame\\AddVer.png";
                tree.HorAdditionalElements.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "Frame\\AddHor.png";
                tree.CutOpenings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "Frame\\CutOpenings.png";
            }
            else
            {
                // The wall branch keeps the log tree's icons and previews, changing only the
                // nogging nodes and showing the L, F and T connection nodes. Nogging2's preview
                // NoggingNotAlternating has no prefix. VerticalNogging ends with the
                // VerticalNoging icon, because the second write replaces the first.
                tree.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                tree.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                tree.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                tree.LConnection.PreviewResourceImage = "LogOpeningFrame";
                tree.TConnection.PreviewResourceImage = "LogOpeningFrame";
                tree.FConnection.PreviewResourceImage = "LogOpeningFrame";
                tree.VConnection.PreviewResourceImage = "LogOpeningFrame";
                tree.LConnection.IsVisible = true;
                tree.FConnection.IsVisible = true;
                tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
                tree.TConnection.IsVisible = true;
            }
            // Applies to every host after the branch. Cut openings and both additional-element
            // nodes are shown, ridge and brace follow IsConcreteVisible, and the stud-detail,
            // vertical-hole and horizontal-detail nodes are hidden. This overrides the log tree's
            // hidden CutOpenings and the floor branch's hidden Brace.
            tree.CutOpenings.IsVisible = true;
            tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
            tree.HorAdditionalElements.IsVisible = true;
            tree.VerAdditionalElements.IsVisible = true;
            tree.Brace.IsVisible = IsBraceVisible(tree.Ct);
            tree.DetailsOnStud.IsVisible = false;
            tree.VertHolesElements.IsVisible = false;
            tree.DetailsOnHorElements.IsVisible = false;
            return tree;
        }

        /// <summary>
        /// Ridge, brace and horizontal-nogging visibility all reduce to IsConcreteVisible, so these
        /// three nodes are shown or hidden together by the global tool state.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns true when the active tool is not the concrete tool, or when OPEN_ALL_TREE forces
        /// every node open. For example, with the concrete tool active and OPEN_ALL_TREE off it
        /// returns false, and the ridge, brace and horizontal-nogging nodes set from it are hidden.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Builds the batten tree on top of GetSidingInfo, so it inherits that method's visibility,
        /// and sets Ct to Batting, which selects the Horizontal Nailer prefix in GetPreviewImage.
        /// It first sets ten preview keys to BattenOpeningFrame. The host branch then replaces
        /// icons: Floor_Batten or Roof_Batten for floors and roofs, HorizontalNailer icons for
        /// walls.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            var tree = GetSidingInfo(ft);
            tree.Ct = Config.ConfigurationType.Batting;
            tree.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            tree.Nogging.DisplayName = "Horizontal Siding";
            tree.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            tree.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            tree.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            tree.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            tree.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            tree.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            tree.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            tree.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            tree.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            tree.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            if (ft != FrameHostType.WallFrame)
            {
                string fth = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    fth = "Roof";
                }

                tree.CommonSettings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                + fth + "_Batten\\Common_Settings.png";
                tree.WallFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                 + fth + "_Batten\\Wall_Framing.png";
                tree.WindowFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                   + fth + "_Batten\\Window_Framing.png";
                tree.DoorFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\Door_Framing.png";
                tree.OpeningFraming.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\Opening_Framing.png";
                tree.LConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\L_Connections.png";
                tree.TConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\T_Connections.png";
                tree.FConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\Free_End_Connection.png";
                tree.VConnection.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\V_Connections.png";
                tree.Ridge.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\Ridge.png";
                tree.Nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\Noging.png";
                tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\Noging.png";
                // VerticalNogging takes its icon from the FloorFrame or RoofFrame folder, not from
                // the _Batten one. Further down, Nogging2 is hidden on these hosts even though
                // GetSidingInfo had shown it.
                tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "Frame\\ContinuousNoging.png";
                tree.Brace.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                                                    + fth + "_Batten\\Bracing.png";

                tree.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                tree.Nogging.DisplayName = "Horizontal Nailer";

                // The L, T and F connections share the BattenFreeEnd preview here, while
                // VConnection keeps BattenOpeningFrame from above.
                tree.LConnection.PreviewResourceImage = "BattenFreeEnd";
                tree.TConnection.PreviewResourceImage = "BattenFreeEnd";
                tree.FConnection.PreviewResourceImage = "BattenFreeEnd";

                tree.WallFraming.IsVisible = true;
                tree.LConnection.IsVisible = false;
                tree.FConnection.IsVisible = true;
                tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
                tree.TConnection.IsVisible = false;
                tree.Nogging2.IsVisible = false;
                tree.VerticalNogging.IsVisible = true;
            }
            else
            {
                // For walls, the nogging nodes become horizontal nailers with localized captions.
                // Of the two Nogging icon writes, the HorizontalNailer one stands, and
                // CommonSettings shares that icon and gets the HorizontalNailerWallFrame preview.
                tree.VerticalNogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                tree.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                tree.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");

                tree.Nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                tree.Nogging.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                tree.CommonSettings.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                tree.Nogging2.ResourceImage = "pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                tree.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                tree.LConnection.IsVisible = true;
                tree.FConnection.IsVisible = true;
                tree.Ridge.IsVisible = IsRidgeVisible(tree.Ct);
            }
            // Runs after both branches, so this caption replaces the siding caption from
            // GetSidingInfo for every host.
            tree.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return tree;
        }

        /// <summary>
        /// Copies Ct, Ft and all twenty node references onto TreeInfo; a null target is ignored.
        /// The nodes are shared, not duplicated, so a later change to a node's caption, icon or
        /// visibility through either instance shows in both. The (ft, mt) constructor relies on
        /// this to adopt a floor or roof tree.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes node data onto the real tabs, finding each tab by TAG with FirstOrDefault, so
        /// only the first tab with a given tag is updated. A missing tag yields null, which the
        /// private SetTo skips. Each lookup has its own try, so a failure affects only that node.
        /// If TreeTabs is null, every lookup throws and is caught, and no tab changes.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch
            {
            }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch
            {
            }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch
            {
            }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch
            {
            }

            // Tabs tagged Bridging and Bridging2 receive the same Nogging and Nogging2 data as the
            // Nogging and Nogging2 tabs, so tabs are labeled under either naming.
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch
            {

            }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch
            {
            }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch
            {
            }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch
            {
            }

            // The tab tag is VerHoleElements, which differs from the property name
            // VertHolesElements. SetTabNames excludes the same tag string.
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch
            {
            }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch
            {
            }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the node's caption to Name and its icon URI to ImageResourceName. If nodeInfo is
        /// null, the first write throws before anything changes, and the catch leaves the tab as it
        /// was.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // With OPEN_ALL_TREE on, the tab keeps whatever visibility it already has, so
                    // hidden nodes in this tree cannot hide tabs.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a tab tag and stud type to a preview-image key: a prefix chosen from Ct (and from
        /// Ft for wood) followed by a fixed key. For example, Ct Wood, Ft FloorFrame, tag
        /// DoorFraming and KingStud give FloorDoorFraming_King_Studs. Ct Siding, tag WindowFraming
        /// and HeaderStud give LogWindowFraming_Header. Every branch returns, so the final line is
        /// reached only when the lookup throws.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            string prefix = "";
            // WoodLog and Siding share the Log prefix. Wood walls, and configurations without a
            // case here, get an empty prefix, so their keys are the bare names.
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding: prefix = "Log"; break;
                case Config.ConfigurationType.Batting: prefix = "Horizontal Nailer"; break;
                case Config.ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }
                    break;
                default:
                    break;
            }
            try
            {
                switch (tag)
                {
                    // Opening and window tabs share the window preview set. Stud types without a
                    // case here fall back to the node's own preview key, which has no prefix.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case StudType.TopSupportHeaderStud:
                            case StudType.HeaderStud:
                                return prefix + "WindowFraming_Header";
                            case StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            default:
                                return WindowFraming.PreviewResourceImage;

                        }
                    // Door sills reuse the window sill key. Door framing has no bottom cripple or
                    // bottom trimmer keys, so those stud types fall back to DoorFraming's own
                    // preview key.
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.TopSupportHeaderStud:
                            case StudType.HeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                            default:
                                return DoorFraming.PreviewResourceImage;
                        }
                    // Every other tag, including a null tag, is handled by stud type alone. Any
                    // stud type without a case, such as WallEndFEnd, gives the prefix followed by
                    // OpeningFrame.
                    default:
                        switch (studType)
                        {
                            case StudType.WallEndFEnd:
                            case StudType.OpeningFrame:
                            default:
                                return prefix + "OpeningFrame";
                            // Bottom studs use the tag itself only for the two bottom-plate
                            // variants. With the Log prefix, tag Bottom_Plate_Cut gives
                            // LogWallFraming_Bottom_Plate_Cut, the key GetLogInfo assigns to
                            // DoorFraming; any other tag gives LogWallFraming_Bottom_Plate.
                            case StudType.BottomStud:
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_" + tag;
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_" + tag;

                                }
                                return prefix + "WallFraming_" + "Bottom_Plate";
                            // Nogging studs append the tag directly, so tag Nogging with the Floor
                            // prefix gives FloorNogging.
                            case StudType.NoggingStud:
                                return prefix + tag;
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                        }
                }
            }
            catch
            {
            }
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule-parameter entries of each tab from their stud types, using the current
        /// Ct and the material mt. Entries inside double-tab opening providers are renamed as well.
        /// Failures are caught per tab and per nested list, so one bad entry does not stop the
        /// remaining tabs.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (NameIRuleParameterProviderExtended npe in treeTabs)
                    {
                        try
                        {
                            if (npe?.RuleParamProvider != null)
                            {

                                // Tabs with these five tags keep all entry names, including any
                                // nested ones. Within other tabs, entries tagged CustomDisplayName
                                // are skipped entirely.
                                if (npe.TAG != "DetailsOnHorElements" && npe.TAG != "VerHoleElements" && npe.TAG != "DetailsOnStud"
                                     && npe.TAG != "AdditionalDetails" && npe.TAG != "HorAdditionalElements")
                                {
                                    foreach (IRuleParameterExtendedProvider rp in npe.RuleParamProvider)
                                    {
                                        if (rp.TAG != "CustomDisplayName")
                                        {
                                            // These three entries keep their own names. The
                                            // double-tab check below is outside this condition, so
                                            // their nested providers are still renamed.
                                            if (rp.TAG != "CustomHeaderSill"
                                                && rp.TAG != "JoinedOpeningBottomTrimmer"
                                                && rp.TAG != "JoinedTrimmerCustomType")
                                            {
                                                // GetTabName falls back to the entry's GroupName.
                                                // Nogging entries get a suffix: a NoggingInfoVM gets
                                                // the result of GetRomanNumberFromIndexSkipFirst for
                                                // its Index, and a NoggingBlockVm gets its
                                                // GetIndexString. The NoggingInfoVM case is tested
                                                // first.
                                                string DisplayName = GetTabName(Ct, rp.TAG, rp.GroupName, rp.StudsType, mt);
                                                switch (rp)
                                                {
                                                    case NoggingInfoVM noggingInfoVm:
                                                        rp.DisplayName = DisplayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVm.Index);
                                                        break;
                                                    case NoggingBlockVm noggingBlockVm:
                                                        rp.DisplayName = DisplayName + noggingBlockVm.GetIndexString();
                                                        break;
                                                    default:
                                                        rp.DisplayName = DisplayName;
                                                        break;
                                                }
                                            }
                                            // A provider can be both a renamed entry and a
                                            // double-tab container. Its own name is set first,
                                            // then the providers in its nested list.
                                            if (rp is DoubleTabOpeningRuleParameterProviderBase dtb)
                                            {
                                                try
                                                {
                                                    foreach (RuleParameterExtended rpe in dtb.RuleParameters)
                                                    {
                                                        // Only parameters whose value is a provider
                                                        // collection are walked; other parameter values are
                                                        // skipped.
                                                        if (rpe.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> nestedStudTypes)
                                                        {
                                                            foreach (IRuleParameterExtendedProvider irp in nestedStudTypes)
                                                            {
                                                                // The nested filter omits the
                                                                // JoinedOpeningBottomTrimmer and
                                                                // JoinedTrimmerCustomType exclusions, so nested
                                                                // entries with those tags are renamed. Null entries
                                                                // are skipped.
                                                                if (irp != null && irp.TAG != "CustomHeaderSill" && irp.TAG != "CustomDisplayName")
                                                                {
                                                                    string nestedDisplayName = GetTabName(Ct, irp.TAG, irp.GroupName, irp.StudsType, mt);
                                                                    switch (irp)
                                                                    {
                                                                        case NoggingInfoVM nestedNoggingInfoVm:
                                                                            irp.DisplayName = nestedDisplayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nestedNoggingInfoVm.Index);
                                                                            break;
                                                                        case NoggingBlockVm nestedNoggingBlockVm:
                                                                            irp.DisplayName = nestedDisplayName + nestedNoggingBlockVm.GetIndexString();
                                                                            break;
                                                                        default:
                                                                            irp.DisplayName = nestedDisplayName;
                                                                            break;
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the stud type's name for this configuration, material and tab, as given by the
        /// GetEnumName extension. It returns defaultValue when the stud type is INVALID, when the
        /// name is null, empty or whitespace, or when the lookup throws. For example, an entry with
        /// StudType INVALID and GroupName Header keeps Header.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                if ((st != StudType.INVALID))
                {
                    string studs = st.GetEnumName(ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(studs))
                    {
                        return studs;
                    }
                }
            }
            catch
            {
            }
            return defaultValue;
        }
    }
}
