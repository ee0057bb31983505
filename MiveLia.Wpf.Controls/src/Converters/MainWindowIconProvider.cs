/*
 * A markup extension and value converter that hands out 16-pixel icons loaded from this assembly's
 * pack resources. ProvideValue returns one shared static instance, so every XAML use reuses the
 * same loaded bitmaps. Convert returns the default bitmap and, when the bound value is a Window,
 * also sets it as that window's icon. GetIcon loads the default resource again and turns it into a
 * System.Drawing.Icon through ImageUtils.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using MiveLia.Utilities;
using System.Windows.Media.Imaging;

namespace MiveLia.Wpf.Controls.Converters
{
    public enum ProductBrand
    {
        None,
        ModelingAndDesign,
        DraftingAndDocumentation,
        DesignDataAndExchange,
        Platforms
    }

    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Created on the first ProvideValue call and then reused for all later calls.
        /// </summary>
        private static MainWindowIconProvider _converter;

        private readonly BitmapImage
            _default,
            _modelingAndDesign,
            _draftingAndDocumentation,
            _designDataAndExchange,
            _platforms;

        /// <summary>
        /// Loads five bitmaps from pack URIs; the default and platform entries point to the same
        /// resource file.
        /// </summary>
        public MainWindowIconProvider()
        {
            _default = new BitmapImage(new Uri("pack://application:,,,/MiveLia.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/MiveLia.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
            _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/MiveLia.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
            _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/MiveLia.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
            _platforms = new BitmapImage(new Uri("pack://application:,,,/MiveLia.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Ignores serviceProvider and returns the shared converter instead of this extension
            // object.
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        /// Every parameter is optional, so code can call Convert(window) directly without the
        /// binding arguments.
        /// </summary>
        public object Convert(object value = null, Type targetType = null, object parameter = null,
          System.Globalization.CultureInfo culture = null)
        {
            try
            {
                var bitmap = _default;

                // Setting window.Icon is a side effect on the bound window, in addition to the
                // value that is returned.
                if (value is System.Windows.Window window)
                {
                    window.Icon = bitmap;
                }

                return bitmap;
            }
            catch (Exception) { }

            // Reached only when the try block throws; the input value is then returned unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Being static, this method cannot use the instance fields, so it loads a new BitmapImage
        /// on every call.
        /// </summary>
        public static System.Drawing.Icon GetIcon()
        {
            var bitmap = new BitmapImage(new Uri("pack://application:,,,/MiveLia.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));

            return ImageUtils.ToIcon16(bitmap);
        }
    }
}
