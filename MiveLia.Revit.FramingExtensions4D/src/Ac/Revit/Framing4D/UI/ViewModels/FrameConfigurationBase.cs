/*
 * Holds the identity of one framing configuration (name, optional display name, guid,
 * configuration type and Revit structural material type) as plain read/write members that
 * XmlSerializer can handle. The full constructor fills everything in one call and casts an integer
 * to the material enum. The parameterless constructor leaves the material at Wood. GetNone builds
 * the placeholder entry for the NONE type.
 */
using System;
using System.Xml.Serialization;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;


namespace Ac.Revit.Framing4D.UI.ViewModels
{
    /// <summary>
    /// Base class of framing configurations
    /// </summary>
    public class FrameConfigurationBase
    {
        private string _name;
        private string _displayName;
        private string _guid;
        private Config.ConfigurationType _ct;

        /// <summary>
        /// Type of collections
        /// </summary>
        public Config.ConfigurationType Ct
        {
            get => _ct;
            set => _ct = value;
        }


        /// <summary>
        /// Name of the collection
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                // Null, empty or whitespace display names fall back to Name, e.g. Name "Std" with
                // display name " " reads "Std". Because this property is not serialized, a
                // deserialized instance always shows Name.
                if (string.IsNullOrWhiteSpace(_displayName))
                {
                    return Name;
                }


                return _displayName;
            }
            set => _displayName = value;
        }

        /// <summary>
        /// From framing database
        /// </summary>
        public string Guid
        {
            get => _guid;
            set => _guid = value;
        }

        /// <summary>
        /// Value parsed from database
        /// </summary>
        public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;

        /// <summary>
        /// .ctor
        /// </summary>
        public FrameConfigurationBase()
        {
        }

        /// <summary>
        /// .ctor
        /// </summary>
        public FrameConfigurationBase(string name, string guid, Config.ConfigurationType configurationType,
            int structuralMaterialType, string displayName = null)
        {
            _name = name;
            _guid = guid;
            Ct = configurationType;
            try
            {
                // A plain enum cast with no range check, so an integer outside the defined members
                // is stored as that number.
                StrMaterialType = (StructuralMaterialType) structuralMaterialType;
            }
            catch
            {
            }

            _displayName = displayName;
        }

        /// <summary>
        /// Gets the None configuration
        /// </summary>
        public static FrameConfigurationBase GetNone()
        {
            // Placeholder values: guid "-1", the NONE type, material 0 and no display name, so its
            // DisplayName equals its Name.
            return new FrameConfigurationBase(GetNoneString(), "-1", Config.ConfigurationType.NONE, 0);
        }

        public static string GetNoneString()
        {
            // GetNone uses this text as its Name, so comparing a configuration's Name with this
            // value identifies the placeholder.
            return EnumHellper.GetDescription(Config.ConfigurationType.NONE);
        }
    }
}
