namespace MiveLia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Caption, icon, tag and preview image key of one node of the configuration tree.
    /// </summary>
    public class TreeNodeInfoVM
    {
        public string DisplayName { get; set; }
        public string ResourceImage { get; set; }
        public string TAG { get; set; }
        public string PreviewResourceImage { get; set; }
        public bool IsVisible { get; set; } = true;

        public TreeNodeInfoVM(string displayName, string resourceImage, string tag, string previewResourceImage)
        {
            DisplayName = displayName;
            ResourceImage = resourceImage;
            TAG = tag;
            PreviewResourceImage = previewResourceImage;
        }
    }
}
