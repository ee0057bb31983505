/*
 * Sets up the membrane nailing tab with its localized caption and the MembraneNailing_Tab pictures
 * from the CNC folder; no group box caption is set here.
 */
using MiveLia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"MembraneNailing_Tab";

            // Comes last since it combines BaseImagePath and BaseImageName into the default 2D and
            // 3D image paths.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
