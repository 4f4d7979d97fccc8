/*
 * Code-behind for a tuner settings panel bound to the shared tuner zone data. The constructor that
 * takes the window sets the DataContext and hooks five grids' LoadingRow events, so each row shows
 * a number starting at 1. Each read button checks the communication mode text ("USB" or "ET"),
 * installs response and timeout callbacks on the shared TunerModel, and then sends the read
 * command. The response callback decodes a 16-bit value and stores it in the matching selected
 * grid row. The write button passes the whole common config to Window_Tuner.SendArea.
 */
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Models.Tuner_Models.Enum_Tuner;
using WRFrqTool_WpfApp.Windows;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_CommonConfig.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_CommonConfig : System.Windows.Controls.UserControl
    {

        #region 构造函数
        /// <summary>
        /// Sets no DataContext and hooks no row numbering, so this instance shows data only through
        /// an inherited or externally set DataContext.
        /// </summary>
        public UserControl_Tuner_CommonConfig()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The window argument is not read; data comes from MainWindow.Instance instead.
        /// </summary>
        public UserControl_Tuner_CommonConfig(Window_Tuner main_Window)
        {
            this.InitializeComponent();
            this.DataContext = MainWindow.Instance.ViewModelTuner.Data_TunerZone;

            //绑定集合
            AllToneVolume_ListView_DataGrid.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
            CallVolume_ListView_DataGrid.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
            VoxThreshlod_DataGrid.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
            Tuner_Battery_Set_ListView_DataGrid.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);
            RF_CONTROL_DataGrid.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridSoftware_LoadingRow);


        }
        #endregion

        /// <summary>
        /// 行序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            //1.获取DataGrid 被加载行的索引列
            DataGridRow Index_Row = e.Row;
            // GetIndex is zero-based, so the first row shows 1; a row at index 4 shows 5.
            Index_Row.Header = Index_Row.GetIndex() + 1;
        }

        private void Button_ReadBatteryADCValue_Click(object sender, RoutedEventArgs e)
        {
            // The mode is compared as exact text; any value other than "USB" or "ET" sends nothing
            // and installs no callbacks.
            if (UserControlList.Tuner_ToolCommObject.MyMode == "USB")
            {
                MainWindow.Instance.TunerModel.Delegate_ResponeCmd = (buffer) =>
                {
                    // In a USB reply, byte 4 is the low byte and byte 5 the high byte; for
                    // example, 0x34 and 0x12 give 0x1234 = 4660.
                    ushort val = (ushort)((buffer[5] << 8) + buffer[4]);
                    // Only selected rows are searched, so if the row with ID 0 is not selected,
                    // the value read is discarded; the loop stops at the first match.
                    foreach (SeriesValueMode item in Tuner_Battery_Set_ListView_DataGrid.SelectedItems)
                    {
                        if (item.ID == 0x00)
                        {
                            item.Value = val;
                            break;
                        }
                    }
                };
                // On timeout, only the log text changes and the rows keep their old values.
                MainWindow.Instance.TunerModel.Delegate_OverTimeCmd = (str) => { MainWindow.Instance.TunerModel.mLogRecord_Model.Name = "读取电池ADC值失败请重试！" + str; };
                MainWindow.Instance.TunerModel.Cmd_ReadBatteryADC();
            }
            if (UserControlList.Tuner_ToolCommObject.MyMode == "ET")
            {
                MainWindow.Instance.TunerModel.Delegate_ResponeCmd = (buffer) =>
                {

                    // The raw buffer is also assigned to u_BatteryADCTestRes; in ET mode the value
                    // is in bytes 0 (low) and 1 (high).
                    u_BatteryADCTestRes.Buffer = buffer;
                    ushort val = (ushort)((buffer[1] << 8) + buffer[0]);
                    foreach (SeriesValueMode item in Tuner_Battery_Set_ListView_DataGrid.SelectedItems)
                    {
                        if (item.ID == 0x00)
                        {
                            item.Value = val;
                            break;
                        }
                    }
                };
                MainWindow.Instance.TunerModel.Delegate_OverTimeCmd = (str) => { MainWindow.Instance.TunerModel.mLogRecord_Model.Name = "读取电池ADC值失败请重试！" + str; };
                MainWindow.Instance.TunerModel.Cmd_ReadBatteryADC();
            }
        }

        private void Button_ReadVoxCheckADCValue_Click(object sender, RoutedEventArgs e)
        {
            if (UserControlList.Tuner_ToolCommObject.MyMode == "USB")
            {
                MainWindow.Instance.TunerModel.Delegate_ResponeCmd = (buffer) =>
                {
                    // This uses the same byte layout as the USB battery read; the target row must
                    // be selected in the VOX grid.
                    ushort val = (ushort)((buffer[5] << 8) + buffer[4]);
                    foreach (SeriesValueMode item in VoxThreshlod_DataGrid.SelectedItems)
                    {
                        // The VOX check row is found by its name, the battery row by its ID.
                        if (item.name == "VoxCheckADC")//VOX开关机检测ADC值Set
                        {
                            item.Value = val;
                            break;
                        }
                    }
                };
                MainWindow.Instance.TunerModel.Delegate_OverTimeCmd = (str) => { MainWindow.Instance.TunerModel.mLogRecord_Model.Name = "读取Vox检测ADC值失败请重试！" + str; };
                MainWindow.Instance.TunerModel.Cmd_ReadVoxCheckADC();
            }
            else if (UserControlList.Tuner_ToolCommObject.MyMode == "ET")
            {
                MainWindow.Instance.TunerModel.Delegate_ResponeCmd = (buffer) =>
                {

                    u_VoxADCCheckTestRes.Buffer = buffer;
                    // The ET reply is read from bytes 0 and 1, as in the battery read, after the
                    // buffer is assigned to u_VoxADCCheckTestRes.
                    ushort val = (ushort)((buffer[1] << 8) + buffer[0]);
                    foreach (SeriesValueMode item in VoxThreshlod_DataGrid.SelectedItems)
                    {
                        if (item.name == "VoxCheckADC")//VOX开关机检测ADC值Set
                        {
                            item.Value = val;
                            break;
                        }
                    }
                };
                MainWindow.Instance.TunerModel.Delegate_OverTimeCmd = (str) => { MainWindow.Instance.TunerModel.mLogRecord_Model.Name = "读取Vox检测ADC值失败请重试！" + str; };
                MainWindow.Instance.TunerModel.Cmd_ReadVoxCheckADC();
            }
        }


        /// <summary>
        /// 首页写入容器按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_WriteComValue_Click(object sender, RoutedEventArgs e)
        {
            // Sends the whole CommonConfig area, not just the rows that changed.
            Window_Tuner.SendArea(e_Tuner_Val_Type.CommonConfig, MainWindow.Instance.ViewModelTuner.CommonConfig);
        }
    }
}
