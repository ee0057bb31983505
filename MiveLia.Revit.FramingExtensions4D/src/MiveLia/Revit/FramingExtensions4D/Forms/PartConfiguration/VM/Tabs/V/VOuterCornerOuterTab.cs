/*
 * V connection tab for the outer corner, outer sheathing, with pictures from the V folder under
 * the LConnectionTree_Tab3 stem.
 */
using Ac.Mui;


namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\";
            BaseImageName =
                @"LConnectionTree_Tab3";

            // Stays after the path and name, which it combines into the default picture paths.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
