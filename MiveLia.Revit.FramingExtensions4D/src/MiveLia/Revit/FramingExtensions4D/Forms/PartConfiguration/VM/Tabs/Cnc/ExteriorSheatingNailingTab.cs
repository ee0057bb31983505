/*
 * Sets up the exterior sheathing nailing tab, whose tab and group box captions are looked up from
 * the localization codes and default texts the caller passes in; the pictures are the shared
 * CNC_Nailing_Tab1 images from the CNC folder.
 */
using MiveLia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
            // Each caption is looked up with its own code and default, so a caller can give the
            // tab and its group box different texts.
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"CNC_Nailing_Tab1";
            
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
