/*
 * Sets up the element identification tab with the CNC_Mark_Tab pictures from the CNC folder;
 * unlike the nailing tabs it sets no group box caption.
 */
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"CNC_Mark_Tab";

            // Must follow the path and name assignments, since the default 2D and 3D paths are
            // built from them.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
