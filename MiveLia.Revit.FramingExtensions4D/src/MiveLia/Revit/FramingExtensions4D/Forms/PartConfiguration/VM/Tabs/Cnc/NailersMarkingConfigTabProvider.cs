/*
 * Sets up the nailers marking tab, captioned from the globalCaptionNailersMarking key with
 * Position Marking passed as the default, and showing the NailersMarking_Tab pictures from the CNC
 * folder.
 */
using MiveLia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"NailersMarking_Tab";

            // Stays after the two image fields because the default picture paths are built from
            // them.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
