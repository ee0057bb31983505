/*
 * Sets up the T connection tab for inner sheathing with the TConnectionTree_Tab1 pictures; its
 * caption comes from Localization.GetString with only a key.
 */
using Ac.Mui;


namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            // This TAG is shared with the L and V corner tabs, so TAG alone does not identify this
            // tab.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";
            BaseImageName =
                @"TConnectionTree_Tab1";

            SetDefaultImages();
        }

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {}
    }
}
