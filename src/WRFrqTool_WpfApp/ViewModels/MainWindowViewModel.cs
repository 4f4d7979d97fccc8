/*
 * Root view model for the main window. Its constructor wires three context-menu commands,
 * publishes itself through Globals.NVConfigModel, and builds the shared child view models: page
 * buffer, app config, settings tree, tuner tool, USB port, read/write and update. It then loads
 * the saved COM port and baud rate from AppConfigInfo into STUSBPortModel defaults and copies them
 * into SerialPortModel, so AppConfigInfo must exist before that step. The tuner-tool commands save
 * the tuner model to a file or replace it from one. Static helpers read and set single bits in a
 * uint.
 */
namespace WRFrqTool_WpfApp.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Xml.Serialization;
    using WRFrqTool_WpfApp.Models.RadioInfo;
    using WRFrqTool_WpfApp.Models;
    using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
    using WRFrqTool_WpfApp.Models.USBPortModel;
    using WRFrqTool_WpfApp.ViewModels;
    using WRFrqTool_WpfApp.ViewModels.AUTOSET;

    using Xceed.Wpf.AvalonDock.Layout;
    using Microsoft.Win32;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.ViewModel;

    using WRFrqTool_WpfApp.Models.Tuner_Models;
    using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;

    using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model;

    using Microsoft.Win32.SafeHandles;

    using System.Security.Policy;
    using WRFrqTool_WpfApp.ViewModels.ToolUpdateViewModels;
    using System.IO.Ports;
    using WRFrqTool_WpfApp.ViewModels.ToolFactorViewModels;

    using System.Runtime.CompilerServices;

    /// <summary>
    /// 主窗体VM
    /// </summary>
    public partial class MainWindowViewModel : NotificationObject
    {
        /// <summary>
        /// A compile-time constant, so any branch that tests it is fixed when the program is built.
        /// </summary>
        public const bool ISCOMMOMDEBUG = true; // 通用debug开关
        // window指针
        public static Window Win_CurrentShow = new Window();
        /// <summary>
        /// Both static windows are new, never-shown Window objects created when the type is first
        /// used, and all instances share them.
        /// </summary>
        public static Window Win_PreShow = new Window();


        // Page管理集合
        private ObservableCollection<LayoutDocument> _ShowPageBUFF;

        /// <summary>
        /// This setter raises no change notice, so only changes inside the collection reach
        /// bindings, not a replacement of the whole collection.
        /// </summary>
        public ObservableCollection<LayoutDocument> ShowPageBUFF
        {
            get
            {
                return this._ShowPageBUFF;
            }
            set
            {
                this._ShowPageBUFF = value;
            }
        }

        /// <summary>
        /// 公共数据-上下文菜单 - 打开界限工具数据文件命令
        /// </summary>
        private DelegateCommand _OpenTunerToolDataFileCommand;
        /// <summary>
        /// These command properties are assigned in the constructor; replacing one later raises no
        /// change notice.
        /// </summary>
        public DelegateCommand OpenTunerToolDataFileCommand
        {
            get
            {
                return _OpenTunerToolDataFileCommand;
            }
            set
            {
                _OpenTunerToolDataFileCommand = value;
            }
        }
        /// <summary>
        /// 公共数据-上下文菜单 - 保存界限工具数据文件命令
        /// </summary>
        private DelegateCommand _SaveTunerToolDataFileCommand;
        public DelegateCommand SaveTunerToolDataFileCommand
        {
            get
            {
                return _SaveTunerToolDataFileCommand;
            }
            set
            {
                _SaveTunerToolDataFileCommand = value;
            }
        }
        /// <summary>
        ///公共数据-上下文菜单 - 更新COM口状态命令
        /// </summary>
        private DelegateCommand _UpdataComportStatueCommand;
        public DelegateCommand UpdataComportStatueCommand
        {
            get
            {
                return _UpdataComportStatueCommand;
            }
            set
            {
                _UpdataComportStatueCommand = value;
            }
        }

        /// <summary>
        /// 公共数据 - 串口配置VM
        /// </summary>
        private SerialPortModel _serialportmodel;
        /// <summary>
        /// Filled in the constructor from the saved port and baud defaults; replacing it notifies
        /// bindings.
        /// </summary>
        public SerialPortModel SerialPortModel
        {
            get
            {
                return this._serialportmodel;
            }
            set
            {
                this._serialportmodel = value;
                this.RaisePropertyChanged("SerialPortModel");
            }
        }

        /// <summary>
        /// 公共数据 - 界限工具VM
        /// </summary>
        private ToolTuner_ViewModel _tooltunermodel;
        /// <summary>
        /// Replaced whenever a tuner data file is opened; the setter's notice lets bound views
        /// switch to the new instance.
        /// </summary>
        public ToolTuner_ViewModel ToolTunermodel
        {
            get
            {
                return this._tooltunermodel;
            }
            set
            {
                this._tooltunermodel = value;
                this.RaisePropertyChanged("ToolTunermodel");
            }
        }

        /// <summary>
        /// 公共数据 - 菜单界限工具项显示状态
        /// </summary>
        private Visibility _MenuToolTunerDisplay;
        /// <summary>
        /// Never assigned in the constructor, so it starts at Visibility's default value, Visible.
        /// </summary>
        public Visibility MenuToolTunerDisplay
        {
            get
            {
                return _MenuToolTunerDisplay;
            }
            set
            {
                _MenuToolTunerDisplay = value;
                this.RaisePropertyChanged("MenuToolTunerDisplay");
            }
        }

        /// <summary>
        /// 公共数据 - 菜单界限工具项操作状态
        /// </summary>
        private bool _MenuToolTunerOperation = true;
        /// <summary>
        /// Starts true.
        /// </summary>
        public bool MenuToolTunerOperation
        {
            get
            {
                return _MenuToolTunerOperation;
            }
            set
            {
                _MenuToolTunerOperation = value;
                this.RaisePropertyChanged("MenuToolTunerOperation");
            }
        }

        /// <summary>
        /// 公共数据 - 工具更新VM
        /// </summary>
        private ToolUpdate_ViewModel _ToolUpdateModel;
        public ToolUpdate_ViewModel ToolUpdateModel
        {
            get
            {
                return this._ToolUpdateModel;
            }
            set
            {
                this._ToolUpdateModel = value;
                this.RaisePropertyChanged("ToolUpdateModel");
            }
        }

        /// <summary>
        /// 公共数据 - 工具出厂VM
        /// </summary>
        private ToolFactorViewModel _ToolFactorModel;
        public ToolFactorViewModel ToolFactorModel
        {
            get
            {
                return this._ToolFactorModel;
            }
            set
            {
                this._ToolFactorModel = value;
                this.RaisePropertyChanged("ToolFactorModel");
            }
        }

        /// <summary>
        /// 公共数据 - 菜单序列
        /// </summary>
        private RadioSettingsTreeviewItemViewModel _RadioSettingsTreeviewModel;
        public RadioSettingsTreeviewItemViewModel RadioSettingsTreeviewModel
        {
            get
            {
                return this._RadioSettingsTreeviewModel;
            }
            set
            {
                this._RadioSettingsTreeviewModel = value;
                this.RaisePropertyChanged("RadioSettingsTreeviewModel");
            }
        }

        /// <summary>
        /// 公共数据 - 调频文件RW VM
        /// </summary>
        private RadioInfoRW_ViewModel _RadioInfoRWViewModel;

        public RadioInfoRW_ViewModel RadioInfoRWViewModel
        {
            get
            {
                return this._RadioInfoRWViewModel;
            }
            set
            {
                this._RadioInfoRWViewModel = value;
                this.RaisePropertyChanged("RadioInfoRWViewModel");
            }
        }

        /// <summary>
        /// 公共数据 - 调频文件Config_Info
        /// </summary>
        private AppConfigInfo_ViewModel _AppConfigInfo;

        public AppConfigInfo_ViewModel AppConfigInfo
        {
            get
            {
                return this._AppConfigInfo;
            }
            set
            {
                this._AppConfigInfo = value;
                this.RaisePropertyChanged("AppConfigInfo");
            }
        }

        /// <summary>
        /// 公共数据 - 信道自动化设置参数VM
        /// </summary>
        private ToolChannelAuto_ViewModel _ChannelAutoSet;
        public ToolChannelAuto_ViewModel ChannelAutoSet
        {
            get
            {
                return this._ChannelAutoSet;
            }
            set
            {
                this._ChannelAutoSet = value;
                this.RaisePropertyChanged("ChannelAutoSet");
            }
        }

        /// <summary>
        /// 公共数据 - 窗体VM
        /// </summary> 
        private VisibilityContrl_ViewModel _VisibilityContrl;
        public VisibilityContrl_ViewModel VisibilityContrl
        {
            get
            {
                return this._VisibilityContrl;
            }
            set
            {
                this._VisibilityContrl = value;
                this.RaisePropertyChanged("VisibilityContrl");
            }
        }

        private ManualConfig _MConfigNoSaveData;
        /// <summary>
        /// ToolFactorModel, ChannelAutoSet, VisibilityContrl, MConfigNoSaveData and ST_DFU are not
        /// created in the constructor and stay null until assigned.
        /// </summary>
        public ManualConfig MConfigNoSaveData
        {
            get
            {
                return this._MConfigNoSaveData;
            }
            set
            {
                this._MConfigNoSaveData = value;
                this.RaisePropertyChanged("MConfigNoSaveData");
            }
        }

        /// <summary>
        /// USB传输数据结构体
        /// </summary>
        private USBPort_Model _USBPortmodel;
        public USBPort_Model USBPortmodel
        {
            get
            {
                return this._USBPortmodel;
            }

            set
            {
                this._USBPortmodel = value;
                this.RaisePropertyChanged("USBPortmodel");
            }
        }


        /// <summary>
        /// DFU数据结构体
        /// </summary>
        private MYST_DFU _sTDFU;
        public MYST_DFU ST_DFU
        {
            get
            {
                return this._sTDFU;
            }

            set
            {
                this._sTDFU = value;
                this.RaisePropertyChanged("ST_DFU");
            }
        }

        /// <summary>
        /// 调频文件数据初始化
        /// </summary>
        public MainWindowViewModel()
        {
            // 公共数据-上下文菜单
            this.OpenTunerToolDataFileCommand = new DelegateCommand(this.OpenTunerToolDataFileCommandExecute);
            this.SaveTunerToolDataFileCommand = new DelegateCommand(this.SaveTunerToolDataFileCommandExecute);
            this.UpdataComportStatueCommand = new DelegateCommand(this.UpdataComportStatueCommandExecute);

            // Set before the child view models below are constructed, so Globals.NVConfigModel
            // already points at this instance while they are built.
            Globals.NVConfigModel = this;
            this.ShowPageBUFF = new ObservableCollection<LayoutDocument>();
            this.AppConfigInfo = new AppConfigInfo_ViewModel();
            this.RadioSettingsTreeviewModel = new RadioSettingsTreeviewItemViewModel();
            this.ToolTunermodel = new ToolTuner_ViewModel();
            this.USBPortmodel = new USBPort_Model();
            this.RadioInfoRWViewModel = new RadioInfoRW_ViewModel();
            this.ToolUpdateModel = new ToolUpdate_ViewModel();

            // 串口：上次保存的串口与波特率
            this.STUSBPortModel = new STUSBPortModel();
            // Reads AppConfigInfo, so it depends on AppConfigInfo having been created above.
            this.STUSBPortModel.DefaultUsrConfigInfo.Com_Selected = AppConfigInfo.AppConfig_COMSelect;
            // int.Parse throws a FormatException if the saved text is not a whole number and an
            // OverflowException if it is out of int range; either one aborts the constructor.
            this.STUSBPortModel.DefaultUsrConfigInfo.Com_Boardrate = int.Parse(AppConfigInfo.MenuConfig[AppConfigInfo_ViewModel.e_MenuSet.ComSelect].AppendText);
            this.SerialPortModel = new SerialPortModel();
            this.SerialPortModel.SelectedPort = STUSBPortModel.DefaultUsrConfigInfo.Com_Selected;
            this.SerialPortModel.PortBaudRate = STUSBPortModel.DefaultUsrConfigInfo.Com_Boardrate;
            // Called only after the port and baud rate are copied in.
            this.SerialPortModel.RefreshDetails();
        }

        /// <summary>
        /// Starts true, so reading and writing are available until something turns them off.
        /// </summary>
        private bool _RadioInfoRWEnable = true;
        /// <summary>
        /// 读频/写频菜单是否可用（读写进行中不可用）
        /// </summary>
        public bool RadioInfoRWEnable
        {
            get { return _RadioInfoRWEnable; }
            set
            {
                _RadioInfoRWEnable = value;
                this.RaisePropertyChanged("RadioInfoRWEnable");
            }
        }

        /// <summary>
        /// 串口出错或等待超时后，恢复读频/写频菜单
        /// </summary>
        public void ResetBtnStatus()
        {
            // Going through the property rather than the field raises the change notice, so bound
            // menu items become enabled again.
            RadioInfoRWEnable = true;
        }

        /// <summary>
        /// 发射准入条件：ArrayIndex 为信道类型（0 模拟，1 数字），SelfNumber/SelfNumberStr 为条件的值与文字
        /// </summary>
        public class AdmitCriteria
        {
            /// <summary>
            /// Set to 0 for analog and 1 for digital entries by ListAdmitCriteria.
            /// </summary>
            public int ArrayIndex { get; set; }
            public int SelfNumber { get; set; }
            public string SelfNumberStr { get; set; }
        }

        /// <summary>
        /// 模拟与数字信道的发射准入条件（来自信道VM的两个列表）
        /// </summary>
        public IList<AdmitCriteria> ListAdmitCriteria
        {
            get
            {
                // Builds a new list on every read, analog entries first and then digital. For
                // example, 2 analog and 3 digital entries give 5 items with ArrayIndex 0, 0, 1, 1,
                // 1. Editing the returned list does not change the source lists.
                return ChannelViewModel.AnalogTx_AdmitCriteria_List.Select(c => new AdmitCriteria { ArrayIndex = 0, SelfNumber = c.ID, SelfNumberStr = c.info })
                    .Concat(ChannelViewModel.DigitalTx_AdmitCriteria_List.Select(c => new AdmitCriteria { ArrayIndex = 1, SelfNumber = c.ID, SelfNumberStr = c.info }))
                    .ToList();
            }
        }

        /// <summary>
        /// 公共数据 - 默认通讯配置与 DFU 设备
        /// </summary>
        public STUSBPortModel STUSBPortModel { get; set; }

        /// <summary>
        /// 保存菜单 - 保存界限工具数据文件
        /// </summary>
        private void SaveTunerToolDataFileCommandExecute()
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = TextManage.FindValue("Tuner_DataFileFilter") };
            // ShowDialog returns bool?, and comparing it with true skips the write when the user
            // cancels, whether that gives false or null.
            if (dialog.ShowDialog() == true)
                System.IO.File.WriteAllBytes(dialog.FileName, ToolTuner_ViewModel.ToBytes(this.ToolTunermodel));
        }

        /// <summary>
        /// 打开菜单 - 打开界限工具数据文件
        /// </summary>
        private void OpenTunerToolDataFileCommandExecute()
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = TextManage.FindValue("Tuner_DataFileFilter") };
            if (dialog.ShowDialog() == true)
                this.ToolTunermodel = ToolTuner_ViewModel.FromBytes(System.IO.File.ReadAllBytes(dialog.FileName));
        }



        /// <summary>
        /// 公共数据 - 刷新COM口状态
        /// </summary>
        private void UpdataComportStatueCommandExecute()
        {
            // 更新列表
            this.SerialPortModel.RefreshDetails();
        }

        /// <summary>
        /// 读取uInt数据的某一bit
        /// </summary>
        /// <param name="b"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool GetBit(uint b, byte index)
        {
            // Subtraction binds tighter than shift, and shift tighter than &, so this is (b >>
            // (index - 1)) & 1 and index counts from 1. For example, GetBit(4, 3) gives 4 >> 2 =
            // 1, which is true. With index 0 the shift count is -1, which C# masks to 31, so the
            // top bit is tested.
            if ((b >> index - 1 & 1) == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 设置uInt数据的某一bit
        /// </summary>
        /// <param name="b"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static uint SetBit(uint b, int index)
        {
            // Here index counts from 0, unlike GetBit: SetBit(0, 2) returns 4, which GetBit reads
            // as index 3. The shift count is masked to its low five bits, and the compound
            // assignment changes only the local copy of b, whose new value is returned.
            return (b |= 1U << index);
        }

        /// <summary>
        /// 更新List列表的某几个bit
        /// </summary>
        /// <param name="input"></param>
        /// <param name="Flag32bit"></param>
        public void UpdateListItem(MainWindowViewModel input, uint Flag32bit)
        {
        }
    }
}
