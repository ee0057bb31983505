/*
 * A user control that exposes a text and a checked state as dependency properties; its constructor
 * loads the markup part of the class.
 */
using System.Windows;
using System.Windows.Controls;

namespace MiveLia.Wpf.Controls.Components
{
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public static readonly DependencyProperty TextProperty
          = DependencyProperty.Register(nameof(Text), typeof(string), typeof(ToggleCheckboxWithBorder),
            new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// AffectsRender makes each change of IsChecked invalidate the control's rendering, so it
        /// redraws without a separate layout pass. It starts unchecked.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty
          = DependencyProperty.Register(nameof(IsChecked), typeof(bool), typeof(ToggleCheckboxWithBorder),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }
    }
}
