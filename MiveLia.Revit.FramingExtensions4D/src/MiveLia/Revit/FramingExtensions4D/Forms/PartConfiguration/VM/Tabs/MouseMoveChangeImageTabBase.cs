/*
 * Base class for the configuration tabs that show a 2D picture (TabInnerImage) and a 3D picture
 * (TabOutterImage) and swap them while the mouse is over a tab subtype. A derived tab sets
 * BaseImagePath and BaseImageName and then calls SetDefaultImages. Every picture path is built
 * from those two fields after GetBaseImagePath swaps the Images folder for a variant chosen from
 * GLOBAL_STATE. MouseEnterCommand switches both pictures to the ones named by a UiGroupCaption,
 * and MouseLeaveCommand restores the defaults.
 */
using System;
using System.Windows.Input;
using System.Xml.Serialization;
using MiveLia.CommonControls.UI.TreeConfiguration.Classes;
using MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using MiveLia.Wpf.Extensions.Base;
using MiveLia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MiveLia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;

        public int SelectedTypeTabIndex { get; set; }

        /// <summary>
        /// Folder of the tab pictures; derived tabs end it with a backslash because file names are
        /// appended to it directly.
        /// </summary>
        public string BaseImagePath = "";

        /// <summary>
        /// File name stem; _2D or _3D, an optional variant and .png are added to it.
        /// </summary>
        public string BaseImageName = "";

        /// <summary>
        /// Chains to the two-action constructor with null for both actions.
        /// </summary>
        public MouseMoveChangeImageTabBase() 
            : this(null,null)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : base(addTabAction, removeTabAction)
        {
        }

        /// <summary>
        /// Adding and removing are allowed only while canAddTab and canRemoveTab say so.
        /// </summary>
        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>
        /// Resets both pictures to the stem without a variant, e.g. CNC_Nailing_Tab1_2D.png and
        /// CNC_Nailing_Tab1_3D.png; it reads the fields at call time, so it has to run after they
        /// are set.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// A blank or whitespace parameter gives the default 3D picture; otherwise the parameter is
        /// inserted as a variant, e.g. stem CNC_Nailing_Tab1 and parameter X give
        /// CNC_Nailing_Tab1_3D_X.png.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
            }
        }

        /// <summary>
        /// Picks the image folder from the host frame type and IsSteelTool by replacing the Images
        /// folder prefix in BaseImagePath; if BaseImagePath does not contain the searched prefix,
        /// Replace finds nothing and the path comes back unchanged.
        /// </summary>
        private string GetBaseImagePath()
        {
            string searchStr = @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images";

            // Paths under NonSheathingParts get their own Images folder swapped, using the same
            // four-way choice as the other paths below.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                searchStr = @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images";
                if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.HOST_FRAME_TYPE.WOOD)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(searchStr, @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                    }

                    return BaseImagePath.Replace(searchStr, @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(searchStr, @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
                    }
                    
                    // For a WOOD host without IsSteelTool the path is kept exactly as set.
                    return BaseImagePath;
                }
            }

            if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.HOST_FRAME_TYPE.WOOD)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    // Example: ...\Resources\Images\Tabs\CNC\ becomes
                    // ...\Resources\ImagesFloorMetal\Tabs\CNC\ when the host is not WOOD and
                    // IsSteelTool is true; with IsSteelTool false it becomes ImagesFloorWood
                    // instead.
                    return BaseImagePath.Replace(searchStr, @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
                }
                return BaseImagePath.Replace(searchStr, @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood");
            }

            // WOOD host: IsSteelTool selects the ImagesM folder, otherwise the original Images
            // folder stays.
            if (GLOBAL_STATE.IsSteelTool())
            {
                return BaseImagePath.Replace(searchStr, @"pack://application:,,,/MiveLia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM");
            }
            
            return BaseImagePath;
        }

        /// <summary>
        /// Same naming as SetSecondaryImage but with _2D, and it writes TabInnerImage.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
            }
        }

        /// <summary>
        /// Command that runs when the mouse enters a tab subtype
        /// </summary>
        [XmlIgnore()]
        public ICommand MouseEnterCommand
        {
            // Created on first read and then reused; a value assigned through the setter replaces
            // it.
            get
            {
                if (_mouseEnterCommand == null)
                {
                    _mouseEnterCommand = new RelayCommandWithRS(
                        param => { this.MouseEnter(param); }
                        );
                }
                return _mouseEnterCommand;
            }
            set
            {
                _mouseEnterCommand = value;
            }
        }

        /// <summary>
        /// Command that runs when the mouse leaves a tab subtype
        /// </summary>
        [XmlIgnore()]
        public ICommand MouseLeaveCommand
        {
            // Created on first read like MouseEnterCommand, and likewise replaceable through the
            // setter.
            get
            {
                if (_mouseLeaveCommand == null)
                {
                    _mouseLeaveCommand = new RelayCommandWithRS(
                        param => { this.MouseLeave(param); }
                        );
                }
                return _mouseLeaveCommand;
            }
            set
            {
                _mouseLeaveCommand = value;
            }
        }

        /// <summary>
        /// Acts only on a UiGroupCaption; null or any other parameter leaves the pictures as they
        /// are. A blank DisplayImage or DisplayImageSecondary falls back to the default picture for
        /// that view, so one picture can change while the other is reset.
        /// </summary>
        private void MouseEnter(object param)
        {
            // Any exception while building or assigning the paths is swallowed, leaving the
            // pictures as far as they had been updated.
            try
            {
                if (param != null)
                {
                    var uigc = param as UiGroupCaption;

                    if (uigc != null)
                    {
                        if (!String.IsNullOrWhiteSpace(uigc.DisplayImage))
                        {
                            SetPrimaryImage(uigc.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!String.IsNullOrWhiteSpace(uigc.DisplayImageSecondary))
                        {
                            SetSecondaryImage(uigc.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }
                }
            }
            catch (Exception)
            { /*ignore*/ }
        }

        /// <summary>
        /// The parameter is not used; leaving always returns both pictures to the defaults.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
