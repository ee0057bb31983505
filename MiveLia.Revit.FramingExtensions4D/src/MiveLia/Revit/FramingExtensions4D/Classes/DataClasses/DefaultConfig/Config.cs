using System.ComponentModel;

namespace MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class Config
    {
        /// <summary>
        /// Kind of framing configuration.
        /// </summary>
        public enum ConfigurationType
        {
            [Description("None")]
            NONE,
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting
        }
    }

    /// <summary>
    /// Role of a framing member; INVALID when it has none.
    /// </summary>
    public enum StudType
    {
        INVALID,
        BottomStud,
        TopStud,
        VerticalStud,
        NoggingStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        HeaderStud,
        TopSupportHeaderStud,
        SillStud,
        TopCrippleStud,
        BottomCripleStud,
        WallEndFEnd,
        OpeningFrame
    }

    /// <summary>
    /// Identity and size of a framing member type.
    /// </summary>
    public class CommonTypeInfoBase
    {
        public string TypeName { get; set; }
        public string TypeFamilyName { get; set; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
    }
}
