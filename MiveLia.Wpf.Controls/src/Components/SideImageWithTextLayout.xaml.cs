/*
 * A user control that holds an image with its width and height, a text, a notification flag with
 * its tooltip text, a second text with its own visibility, and two menu visibilities, all as
 * dependency properties. Because they live in the WPF property system, callers can set them from
 * XAML, bindings or styles, and change notification comes with them. The constructor only loads
 * the generated markup part of the class, so whatever these values drive lives in that markup.
 */
using MiveLia.Wpf.Styles;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MiveLia.Wpf.Controls.Components
{
    public partial class SideImageWithTextLayout : UserControl
    {
        /// <summary>
        /// Defaults to null, so no image is set until a caller supplies one.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty
          = DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(SideImageWithTextLayout),
            new PropertyMetadata(default(ImageSource)));

        public ImageSource ImageSource
        {
            // The `as` cast yields null rather than throwing. SetValue only accepts an ImageSource
            // or null for this property, so a real value is never lost here.
            get { return GetValue(ImageSourceProperty) as ImageSource; }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// The default must be the double literal 48.0. An int 48 would not match the registered
        /// type, and WPF would reject the metadata when the type is first initialized.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty
          = DependencyProperty.Register(nameof(ImageWidth), typeof(double), typeof(SideImageWithTextLayout),
            new PropertyMetadata(48.0));

        public double ImageWidth
        {
            // The unboxing cast is safe because the property is registered as double with a double
            // default.
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public static readonly DependencyProperty ImageHeightProperty
          = DependencyProperty.Register(nameof(ImageHeight), typeof(double), typeof(SideImageWithTextLayout),
            new PropertyMetadata(48.0));

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        /// <summary>
        /// The default is an empty string, so the getter returns null only if a caller sets null
        /// explicitly.
        /// </summary>
        public static readonly DependencyProperty TextProperty
          = DependencyProperty.Register(nameof(Text), typeof(string), typeof(SideImageWithTextLayout),
            new PropertyMetadata(string.Empty));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public static readonly DependencyProperty ShowNotificationProperty
          = DependencyProperty.Register(nameof(ShowNotification), typeof(bool), typeof(SideImageWithTextLayout),
            new PropertyMetadata(false));

        public bool ShowNotification
        {
            get => (bool)GetValue(ShowNotificationProperty);
            set => SetValue(ShowNotificationProperty, value);
        }

        public static readonly DependencyProperty NotificationToolTipTextProperty
          = DependencyProperty.Register(nameof(NotificationToolTipText), typeof(string), typeof(SideImageWithTextLayout),
            new PropertyMetadata(string.Empty));

        public string NotificationToolTipText
        {
            get => (string)GetValue(NotificationToolTipTextProperty);
            set => SetValue(NotificationToolTipTextProperty, value);
        }

        /// <summary>
        /// This text and ObsoleteTextVisibility are separate properties. Setting the text does not
        /// show it; the visibility starts Collapsed and must be set to Visible on its own.
        /// </summary>
        public static readonly DependencyProperty TextObsoleteProperty
          = DependencyProperty.Register(nameof(TextObsolete), typeof(string), typeof(SideImageWithTextLayout),
            new PropertyMetadata(string.Empty));

        public string TextObsolete
        {
            get => (string)GetValue(TextObsoleteProperty);
            set => SetValue(TextObsoleteProperty, value);
        }

        public static readonly DependencyProperty ObsoleteTextVisibilityProperty
          = DependencyProperty.Register(nameof(ObsoleteTextVisibility), typeof(Visibility), typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Collapsed));

        public Visibility ObsoleteTextVisibility
        {
            get => (Visibility)GetValue(ObsoleteTextVisibilityProperty);
            set => SetValue(ObsoleteTextVisibilityProperty, value);
        }

        /// <summary>
        /// Starts Collapsed, while the horizontal menu starts Visible. Nothing in this class keeps
        /// the two opposite, so callers who switch one must also set the other.
        /// </summary>
        public static readonly DependencyProperty VisibilityVerticalMenuProperty
          = DependencyProperty.Register(nameof(VisibilityVerticalMenu), typeof(Visibility), typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Collapsed));

        public Visibility VisibilityVerticalMenu
        {
            get => (Visibility)GetValue(VisibilityVerticalMenuProperty);
            set => SetValue(VisibilityVerticalMenuProperty, value);
        }

        public static readonly DependencyProperty VisibilityHorizontalMenuProperty
          = DependencyProperty.Register(nameof(VisibilityHorizontalMenu), typeof(Visibility), typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Visible));

        public Visibility VisibilityHorizontalMenu
        {
            get => (Visibility)GetValue(VisibilityHorizontalMenuProperty);
            set => SetValue(VisibilityHorizontalMenuProperty, value);
        }

        public SideImageWithTextLayout()
        {
            // Builds the elements declared in the markup part of this partial class. Named
            // elements from that markup exist only after this call.
            InitializeComponent();
        }
    }
}
