namespace WRFrqTool_WpfApp.Resources.MyUserControl {
    
    
    /// <summary>
    /// UserControl_DigitalEmergency
    /// </summary>
    public partial class UserControl_DigitalEmergency : System.Windows.Controls.UserControl {
        
        
        /// <summary>
        /// Starts at zero; nothing in this control reads or changes it yet.
        /// </summary>
        int NameTextboxLostKeyboardFocus_flag = 0;
        
        /// <summary>
        /// UserControl_DigitalEmergency
        /// </summary>
        public UserControl_DigitalEmergency()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Takes the main window but keeps no reference to it, and sets no DataContext, so this
        /// builds the same control as the parameterless constructor.
        /// </summary>
        public UserControl_DigitalEmergency(MainWindow main_Window)
        {
            InitializeComponent();
        }
        
        private void Button_Jumphome_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        
        }
        
        private void Button_PageUp_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        
        }
        
        private void Button_Pageown_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        
        }
        
        private void Button_Jumpback_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        
        }
        
        private void Button_EmergencyListADD_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        
        }
        
        private void Button_EmergencyListDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        
        }
        
        /// <summary>
        /// Wired to LostKeyboardFocus on the GB2312 name box in XAML, so renaming the handler
        /// requires changing the XAML too.
        /// </summary>
        private void TextBox_EmergencyListName_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
        
        }
    }
    
    /// <summary>
    /// ReverChannelType
    /// </summary>
    public class ReverChannelType : System.Windows.Data.IValueConverter
    {
        
        
        #region IValueConverter Members
        
        /// <summary>
        /// Returns null for every input, so a binding that uses this converter gets null whatever
        /// the source value is.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
		
        #endregion
    }
    
    /// <summary>
    /// IsChannelNameVisible
    /// </summary>
    public class IsChannelNameVisible : System.Windows.Data.IValueConverter
    {
        
        
        #region IValueConverter Members
        
        /// <summary>
        /// Returns null for every input, so a Visibility binding through this converter does not
        /// get a Visibility value from it.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
		
        #endregion
    }
}
