/*
 * Downloads a file to an ST DFU device. It opens the device, selects the alternate setting, and
 * sends each pack from ToolUpdate_ViewModel with its block number, checking the status after each
 * one. It then sends an empty block and closes the device.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model.STDFUAPI;
using WRFrqTool_WpfApp.ViewModels.ToolUpdateViewModels;

namespace WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model
{
    /// <summary>
    /// ST DFU 升级对象：通过 STDFUAPI 操作 DFU 设备
    /// </summary>
    public class MYST_DFU : NotificationObject
    {
        /// <summary>
        /// 把文件逐包下载到设备路径处DFU设备的备用设置alternate（存储区），最后以零长度块结束；
        /// progress 收到已下载的百分比，返回 false 时下载停止
        /// </summary>
        public bool Download(string devicePath, uint alternate, byte[] file, Func<int, bool> progress)
        {
            IntPtr hDevice;
            if (STDFU.STDFU_Open(devicePath, out hDevice) != STDFU.STDFU_NOERROR)
            {
                // Nothing was opened, so there is nothing to close.
                return false;
            }
            bool ok = STDFU.STDFU_SelectCurrentConfiguration(ref hDevice, 0, 0, alternate) == STDFU.STDFU_NOERROR;
            int packCount = ToolUpdate_ViewModel.PackNums(file);
            for (int i = 0; ok && i <= packCount; i++)
            {
                byte[] pack = i < packCount ? ToolUpdate_ViewModel.Pack(file, i) : new byte[0];
                DFU_Status status = new DFU_Status();
                // Evaluation stops at the first failure. With 4 packs, progress sees 0, 25, 50,
                // 75, and then 100 for the empty block. Math.Max keeps a zero-pack file from
                // dividing by zero.
                ok = STDFU.STDFU_Dnload(ref hDevice, pack, (uint)pack.Length, (ushort)i) == STDFU.STDFU_NOERROR
                    && STDFU.STDFU_Getstatus(ref hDevice, ref status) == STDFU.STDFU_NOERROR
                    && status.bStatus == STDFU.STATUS_OK
                    && progress(100 * i / Math.Max(packCount, 1));
            }
            STDFU.STDFU_Close(ref hDevice);
            return ok;
        }
    }
}
