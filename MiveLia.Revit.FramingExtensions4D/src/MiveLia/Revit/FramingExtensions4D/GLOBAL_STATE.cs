using Autodesk.Revit.DB.Structure;
using MiveLia.Common.Model;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D
{
    /// <summary>
    /// State of the running framing tool: the host it frames and the material it frames with.
    /// </summary>
    public static class GLOBAL_STATE
    {
        /// <summary>
        /// Framed host: WOOD stands for walls.
        /// </summary>
        public enum HOST_FRAME_TYPE
        {
            WOOD,
            FLOOR,
            ROOF
        }

        public static HOST_FRAME_TYPE FRAME_HOST_TYPE = HOST_FRAME_TYPE.WOOD;

        public static StructuralMaterialType MATERIAL_TYPE = StructuralMaterialType.Wood;

        public static bool IsRoof()
        {
            return FRAME_HOST_TYPE == HOST_FRAME_TYPE.ROOF;
        }

        public static bool IsSteelTool()
        {
            return MATERIAL_TYPE == StructuralMaterialType.Steel;
        }

        public static bool IsConcreteTool()
        {
            return MATERIAL_TYPE == StructuralMaterialType.Concrete;
        }

        /// <summary>
        /// Localized name of the framed host: Wall, Floor or Roof.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case HOST_FRAME_TYPE.FLOOR:
                    return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case HOST_FRAME_TYPE.ROOF:
                    return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }
    }

    /// <summary>
    /// User settings of the framing tools.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of the configuration tree, whatever the presets hide.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;

        public static UserProficiencyLevel UserProficiencySmartDimensions = UserProficiencyLevel.Basic;
    }
}

namespace MiveLia.Common.Model
{
    public enum UserProficiencyLevel
    {
        Basic
    }
}
