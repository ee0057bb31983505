/*
 * V connection tab for the outer corner, inner sheathing, with pictures from the V folder under
 * the LConnectionTree_Tab1 stem.
 */
using Ac.Mui;


namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\";
            BaseImageName =
                @"LConnectionTree_Tab1";

            // Called last because the default picture paths depend on the two fields above.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
