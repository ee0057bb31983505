using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;

namespace MiveLia.ElementUtils
{
    public static class ViewUtils
    {
        /// <summary>
        /// Renames the view; throws when another view of its document has that name.
        /// </summary>
        public static void SetViewName(this Autodesk.Revit.DB.View view, string name)
        {
            view.Name = name;
        }

        public static string GetViewName(this Autodesk.Revit.DB.View view)
        {
            return view.Name;
        }
    }
}

namespace MiveLia.ElementUtils.ElementTypeUtils
{
    public static class ElementTypeUtils
    {
        /// <summary>
        /// The type's preview image at the first size, else at the second; null when the type has
        /// none.
        /// </summary>
        public static BitmapSource GetPreviewImage(ElementType elementType, Size size, Size secondSize)
        {
            using (Bitmap bitmap = elementType.GetPreviewImage(size) ?? elementType.GetPreviewImage(secondSize))
            {
                if (bitmap == null)
                {
                    return null;
                }
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    stream.Position = 0;
                    return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                }
            }
        }
    }
}
