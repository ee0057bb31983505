/*
 * Sets up the CNC nailing tab: the tab caption and the group box caption both come from one
 * localization key, and its pictures are the CNC_Nailing_Tab1 images in the CNC folder.
 */
using MiveLia.Revit.FramingExtensions4D.Classes.Utils;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    { 
     
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = @"CNC_Nailing_Tab1";

            // Runs last because the default image paths are built from the two values set just
            // above.
            SetDefaultImages();
        }
    }
}
