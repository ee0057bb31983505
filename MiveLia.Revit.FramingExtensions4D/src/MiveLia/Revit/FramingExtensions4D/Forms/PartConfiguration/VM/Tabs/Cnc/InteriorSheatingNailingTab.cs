/*
 * Interior counterpart of ExteriorSheatingNailingTab: same constructor parameters and
 * CNC_Nailing_Tab1 pictures, but with the TAG InteriorSheatingNailingTab, so the two tabs are told
 * apart by TAG.
 */
using MiveLia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"CNC_Nailing_Tab1";

            // Called after the path and name are set because the default tab pictures are built
            // from them.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
