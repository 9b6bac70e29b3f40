/*
 * Toggle switch control whose checked state and thumb size are dependency properties, so XAML can
 * bind and style them. Toggling goes through a Click raised on the ThumbButton declared in the
 * XAML, not through setting IsChecked directly. A change in the border's enabled state also
 * triggers a toggle.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Flow_Capture_Connect.UI.Elements.ToggleSwitch
{
    /// <summary>
    /// Interaction logic for ToggleSwitchView.xaml
    /// </summary>
    public partial class ToggleSwitchView : UserControl
    {
        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public int ThumbWidth
        {
            get => (int)GetValue(ThumbWidthProperty);
            set => SetValue(ThumbWidthProperty, value);
        }

        public int ThumbHeight
        {
            get => (int)GetValue(ThumbHeightProperty);
            set => SetValue(ThumbHeightProperty, value);
        }

        /// <summary>
        /// Starts unchecked; consumers bind to this to read or drive the switch position.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked",
            typeof(bool),
            typeof(ToggleSwitchView),
            new UIPropertyMetadata(false)
        );

        /// <summary>
        /// Both thumb dimensions default to 10 when the XAML gives no value.
        /// </summary>
        public static readonly DependencyProperty ThumbWidthProperty = DependencyProperty.Register(
            "ThumbWidth",
            typeof(int),
            typeof(ToggleSwitchView),
            new UIPropertyMetadata(10)
        );

        public static readonly DependencyProperty ThumbHeightProperty = DependencyProperty.Register(
            "ThumbHeight",
            typeof(int),
            typeof(ToggleSwitchView),
            new UIPropertyMetadata(10)
        );

        public ToggleSwitchView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public so other code can flip the switch the same way a user click does.
        /// </summary>
        public void ToggleSwitch()
        {
            // Only handlers of the Click routed event run here; this call does not change
            // IsChecked itself.
            ThumbButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        /// <summary>
        /// Each change of the border's enabled state flips the switch once.
        /// </summary>
        private void Border_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                ToggleSwitch();
            }
        }
    }
}
