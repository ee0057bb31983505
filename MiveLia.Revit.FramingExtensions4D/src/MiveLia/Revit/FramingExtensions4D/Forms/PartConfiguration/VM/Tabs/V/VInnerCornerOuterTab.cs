/*
 * V connection tab for the inner corner, outer sheathing; the pictures sit in the V folder but
 * carry the LConnectionTree_Tab4 stem.
 */
using Ac.Mui;


namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\";
            BaseImageName =
                @"LConnectionTree_Tab4";

            // Must follow the path and name assignments, which it reads to form the default
            // pictures.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
