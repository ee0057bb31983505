/*
 * Sets up the start and end connection tab for inner sheathing, with EndConnectionTree_Tab1
 * pictures from the Start-End-Connection-Inner folder.
 */
using Ac.Mui;


namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

            // The path is split over two literals; the joined result must still end with a
            // backslash because the image file name is appended directly to it.
            BaseImagePath = @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\" +
                            @"Images\Tabs\EndConnection\Start-End-Connection-Inner\";
            BaseImageName = "EndConnectionTree_Tab1";

            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
