using System;
using Autodesk.Revit.DB.Structure;
using MiveLia.Revit.FramingExtensions4D;

namespace MiveLia.Tests
{
    /// <summary>
    /// Sets the framing tool's global state for one test and puts the defaults back afterwards.
    /// </summary>
    public sealed class FramingState : IDisposable
    {
        public FramingState(GLOBAL_STATE.HOST_FRAME_TYPE host = GLOBAL_STATE.HOST_FRAME_TYPE.WOOD,
            StructuralMaterialType material = StructuralMaterialType.Wood, bool openAllTree = false)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.MATERIAL_TYPE = material;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAllTree;
        }

        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.HOST_FRAME_TYPE.WOOD;
            GLOBAL_STATE.MATERIAL_TYPE = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }
    }
}
