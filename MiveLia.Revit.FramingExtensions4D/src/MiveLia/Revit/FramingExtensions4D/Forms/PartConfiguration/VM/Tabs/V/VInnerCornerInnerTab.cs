/*
 * V connection tab for the inner corner, inner sheathing; its pictures come from the V folder but
 * use the LConnectionTree_Tab2 stem.
 */
using Ac.Mui;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");

            BaseImagePath =
                @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\";
            BaseImageName =
                @"LConnectionTree_Tab2";

            // Builds the default picture paths from the fields just set, so it must stay after
            // them.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
