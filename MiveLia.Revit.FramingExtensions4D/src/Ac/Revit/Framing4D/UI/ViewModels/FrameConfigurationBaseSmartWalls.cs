/*
 * Adds a curtain wall thickness that is not serialized to the base configuration. It stays -1 when
 * the parameterless constructor is used.
 */
using System.Xml.Serialization;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;


namespace Ac.Revit.Framing4D.UI.ViewModels
{
    /// <summary>
    /// Used in SmartWalls and Smart Floors
    /// </summary>
    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        /// <summary>
        /// Thickness of the curtain wall 
        /// </summary>
        [XmlIgnore]
        public double ThicknessApi = -1;

        public FrameConfigurationBaseSmartWalls()
        {
        }

        /// <summary>
        /// No display name is forwarded, so the base keeps it null and DisplayName reads Name.
        /// </summary>
        public FrameConfigurationBaseSmartWalls(string name, string guid, Config.ConfigurationType configurationType,
            int structuralMaterialType, double thicknessApi) : base(name, guid, configurationType, structuralMaterialType)
        {
            ThicknessApi = thicknessApi;
        }
    }
}
