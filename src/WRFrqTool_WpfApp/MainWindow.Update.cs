/*
 * Registers the main window for Windows device-change notifications of the ST DFU device interface
 * class. Each matching event whose code is defined in DBT_Event is passed to
 * STDFU_DeviceNotificationFilter as a DeviceNotificationEventArgs.
 */
namespace WRFrqTool_WpfApp
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Interop;
    using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model;

    /// <summary>
    /// 升级工具：DFU 设备的插拔通知（WM_DEVICECHANGE）交给 STDFU_DeviceNotificationFilter
    /// </summary>
    public partial class MainWindow
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;

        /// <summary>
        /// Mirrors the Win32 DEV_BROADCAST_DEVICEINTERFACE layout; dbcc_name is only the first
        /// character of the variable-length name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public char dbcc_name;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, ref DEV_BROADCAST_DEVICEINTERFACE notificationFilter, int flags);

        /// <summary>
        /// 窗口句柄建立后，登记 ST DFU 设备类（DFU_GUID）的插拔通知
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            DFU_GUID = new Guid("3FE809AB-FB91-4CB5-A643-69670D52366E");
            // The window handle exists only from SourceInitialized on, so registration cannot
            // happen earlier.
            HwndSource source = (HwndSource)PresentationSource.FromVisual(this);
            DEV_BROADCAST_DEVICEINTERFACE filter = new DEV_BROADCAST_DEVICEINTERFACE { dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE, dbcc_classguid = DFU_GUID };
            // Win32 requires dbcc_size to hold the structure's size.
            filter.dbcc_size = Marshal.SizeOf(filter);
            // Flags 0 mean the recipient is a window handle; the returned notification handle is
            // not kept.
            RegisterDeviceNotification(source.Handle, ref filter, 0);
            source.AddHook(DeviceChangeHook);
        }

        private IntPtr DeviceChangeHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Offset 4 in the broadcast header is the device type, right after the size field.
            // lParam is read only for wParam values defined in DBT_Event.
            if (msg == WM_DEVICECHANGE && Enum.IsDefined(typeof(DBT_Event), wParam.ToInt32())
                && Marshal.ReadInt32(lParam, 4) == DBT_DEVTYP_DEVICEINTERFACE)
            {
                STDFU_DeviceNotificationFilter(this, new DeviceNotificationEventArgs { DFU_EventType = (DBT_Event)wParam.ToInt32() });
            }
            // handled stays false, so WPF and other hooks still process the message.
            return IntPtr.Zero;
        }
    }
}
