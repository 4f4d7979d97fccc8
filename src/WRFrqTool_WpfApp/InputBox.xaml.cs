/*
 * Code-behind for a user control that only loads its XAML content and holds no state.
 */
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows;
using System.Security.Cryptography;

namespace WRFrqTool_WpfApp
{
    public partial class InputBox : UserControl
    {
        public InputBox()
        {
            InitializeComponent();
        }
    }
}
