/*
 * Code-behind for a window that can shrink to a narrow strip and widen back to its first measured
 * width. The constructor stores the title, sets the DataContext and hooks SizeChanged and
 * SourceInitialized. Once the native handle exists, the window asks the Desktop Window Manager for
 * unrounded corners and hides the minimize and maximize buttons. The first real size change
 * records the start width and applies any collapse requested earlier through SetStartAsCollapsed.
 * The collapse button then toggles Width between the collapsed and start widths, swaps the arrow
 * icon and clears or restores the title.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using MiveLia.Common.UI.ViewInitialization;
using MiveLia.Common.UI.ViewInitialization.ViewInitiliazers;
using MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using MiveLia.Wpf.Preload;
using MiveLia.Wpf.Styles.Controls;

namespace MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView
    {
        /// <summary>
        /// Width of the collapsed strip. Both IsCollapsed and the toggle compare Width against this
        /// value.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Zero means the start width is not yet known. It is filled once by OnWindowSizeChanged,
        /// and the expand branch of the toggle restores it.
        /// </summary>
        private double _widthOnStart;

        /// <summary>
        /// Title shown while expanded. The toggle writes it back to Title, and the constructor
        /// overwrites it with its argument, which defaults to null.
        /// </summary>
        private string _title = string.Empty;

        /// <summary>
        /// Records a collapse that was asked for before the start width was known.
        /// OnWindowSizeChanged applies it and then clears it.
        /// </summary>
        private bool _startCollapsed;

        /// <summary>
        /// Interop into the Desktop Window Manager. The value is passed by reference, and dataSize
        /// gives its size in bytes.
        /// </summary>
        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        private static extern int DwmSetWindowAttribute(
                                      IntPtr                hwnd,
                                      int                   attr,
                                      ref DwmWindowCornerPreference data,
                                      int                   dataSize
                                              );

        public CollapsableAsyncMainView(
            AsyncMainViewModel viewModel,
            string             title = null)
        {
            _title = title;

            Preloader.Load();
            InitializeComponent();

            DataContext   =  viewModel;
            SizeChanged   += OnWindowSizeChanged;
            // The native handle exists only from SourceInitialized on, so the corner change waits
            // for that event.
            SourceInitialized += OnSourceInitialized;
        }


        private void OnSourceInitialized(object sender, EventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // Attribute 33 is paired with the corner-preference value. The size passed is
            // sizeof(int) because the enum's underlying type is int.
            DwmSetWindowAttribute(hwnd, 33, ref preference, sizeof(int));
        }

        /// <summary>
        /// The sender sits inside the window's control template, so its TemplatedParent is the
        /// window itself.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            // ReSharper disable once PossibleNullReferenceException
            (((FrameworkElement) sender)
                    .TemplatedParent as Window)
                .Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double newWidth = e.NewSize.Width;
            double oldWidth = e.PreviousSize.Width;

            // The first change, from width 0 during initial layout, is skipped. For example, a
            // change from 0 to 400 is ignored, and the next change, from 400 to 420, records 420
            // as the start width.
            if (_widthOnStart == 0 && oldWidth != 0)
            {
                _widthOnStart = newWidth;

                // From here the height keeps following the content while the width is held at the
                // recorded value.
                SizeToContent = SizeToContent.Height;
                Width         = _widthOnStart;

                if (_startCollapsed)
                {
                    SetStartAsCollapsed();

                    // The flag is cleared only after the call, because SetStartAsCollapsed sets it
                    // to true again.
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            // If the template has no element with this name, GetTemplateChild returns null and the
            // button gets no click handler.
            var btn = GetTemplateChild("btnCollapse");
            if (btn != null)
            {
                ((Button) btn).Click += btnCollapseClick;
            }

            base.OnApplyTemplate();
        }

        /// <summary>
        /// Before the first resize this only sets the flag, because OnWindowSizeChanged overwrites
        /// Width then and calls this method again.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            // The flag is set on every call. If the start width is already recorded,
            // OnWindowSizeChanged never reads the flag again.
            _startCollapsed = true;

            var btn = GetTemplateChild("btnCollapse");
            Width = _widthCollapsed;
            if (btn != null)
            {
                // The button's content is taken as a XamlImage. SetResourceReference makes its
                // Template follow the named icon resource.
                var image = ((Button) btn).Content as XamlImage;
                // ReSharper disable once PossibleNullReferenceException
                image.SetResourceReference(
                                TemplateProperty,
                                "Icon_ArrowsRight"
                          );
            }
        }

        public bool IsCollapsed()
        {
            // The check allows one unit of tolerance, so a width of 59.4 still counts as
            // collapsed.
            return Math.Abs(Width - _widthCollapsed) < 1;
        }
        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Only an exact match with the collapsed width expands the window. Any other width
            // collapses it.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;

                var image = ((Button) sender).Content as XamlImage;
                // ReSharper disable once PossibleNullReferenceException
                image.SetResourceReference(
                                TemplateProperty,
                                "Icon_ArrowsLeft"
                          );
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                var image = ((Button) sender).Content as XamlImage;

                // ReSharper disable once PossibleNullReferenceException
                image.SetResourceReference(
                                TemplateProperty,
                                "Icon_ArrowsRight"
                          );
                // The title is emptied while the window is a narrow strip.
                Title = "";
            }
        }
        protected override void OnSourceInitialized(System.EventArgs e)
        {
            // The base call raises SourceInitialized, so the corner handler runs before the
            // buttons are hidden.
            base.OnSourceInitialized(e);
            this.HideMinimizeAndMaximizeButtons();
        }

        /// <summary>
        /// Corner preference values passed to DwmSetWindowAttribute. Only DWMWCP_DONOTROUND is used
        /// in this file.
        /// </summary>
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT    = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND      = 2,
            DWMWCP_ROUNDSMALL = 3
        }
    }
}
