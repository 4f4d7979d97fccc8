using Microsoft.Practices.Prism;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using WRFrqTool_WpfApp.Services;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// Direction of a radio information transfer over the serial port (UART): read from or write
    /// to.
    /// </summary>
    public enum e_RadioInfoRW { UART_Read_Mode, UART_Write_Mode }
}
