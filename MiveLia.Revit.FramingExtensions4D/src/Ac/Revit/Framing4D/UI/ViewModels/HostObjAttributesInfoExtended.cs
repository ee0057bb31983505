/*
 * Wraps a Revit host type (wall, floor, roof and the like) for the UI. It gives a cached preview
 * image, a curtain-wall settings visibility and a centerline flag. The type and the image are not
 * serialized, so after deserialization both stay null and the settings stay collapsed until
 * FrameHostType is set again.
 */
using Autodesk.Revit.DB;

using System.Windows;
using System.Xml.Serialization;
using MiveLia.Common;
using MiveLia.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using MiveLia.ElementUtils.ElementTypeUtils;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        private BitmapSource _previewImage;

        [XmlIgnore] 
        public BitmapSource PreviewImage
        {
            get
            {

                // The image is built once per instance and cached. Assigning null through the
                // setter makes the next read rebuild it from FrameHostType.
                if (this._previewImage == null && this.FrameHostType != null)
                {
                        // Requests a 256x256 image with 32x32 as the second size; a type without a
                        // preview gives null, which is rebuilt on later reads.
                        this._previewImage = ElementTypeUtils.GetPreviewImage(this.FrameHostType, new System.Drawing.Size(256,256),new System.Drawing.Size(32,32));
                }
                return this._previewImage;
            }
            set => this._previewImage = value;
        }


        public HostObjAttributesInfoExtended()
        {
        }

        /// <summary>
        /// Framing type
        /// </summary>
        [XmlIgnore]
        public HostObjAttributes FrameHostType { get; set; }
      
        /// <summary>
        /// Retrives if the CurtainWall settings should be visible
        /// </summary>
        [XmlIgnore]
        public Visibility IsCurtainWallSettingsVisible
        {
            get
            {
                // Only wall types of kind Curtain show the settings. Basic or stacked walls,
                // non-wall types and a null type all give Collapsed.
                if (this.FrameHostType is WallType wt && wt.Kind == WallKind.Curtain)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public bool CurtainWallCenterlineIsInCoreLayer { get; set; }

        public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
        {
            this.CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
            // Stored here as well as passed to the base, because the preview and visibility
            // getters read FrameHostType.
            FrameHostType = frameHostType;

        }
    }
}
