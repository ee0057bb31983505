/*
 * Sets up a tab with the same TAG, caption and CNC_Mark_Tab pictures as ElementIdNameConfigTab;
 * the two differ here only in the settings type their RefreshTabImages accepts.
 */
using MiveLia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"CNC_Mark_Tab";

            // Builds the default picture paths from BaseImagePath and BaseImageName, so it has to
            // come after them.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
