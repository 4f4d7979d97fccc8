/*
 * Bundles one frequency band's tuning state. It holds a start flag and analog and digital mode
 * flags that raise change notification, a FrequencyBand, and seven sub-view-models: RX SQ,
 * RX_TVSET, TX frequency adjust, power, digital and analog modulation, and sub-audio signalling.
 * Each part is created when the object is built, so none starts null. Tuner controls reach these
 * sub-view-models through the current band and bind to their lists when constructed.
 */
using System;
using WRFrqTool_WpfApp.Models;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using WRFrqTool_WpfApp.Models.RadioInfo;
using System.Windows;
using WRFrqTool_WpfApp.Resources;
using System.Windows.Controls;


namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    [Serializable]
    public   class Tuner_FreqBand_ViewModel : NotificationObject
    {
        //调试开始
        private bool _TunerStart = false;
        //模拟或数字
        private bool _IsTunerTxRxModeAnalog=false;
        /// <summary>
        /// The two mode flags are independent and both start false; nothing here clears one when
        /// the other is set.
        /// </summary>
        private bool _IsTunerTxRxModeDigital=false;
        //每个频段的数据
        private FrequencyBand _FrequencyBandShow = new FrequencyBand();

        //SQ
        private Tuner_RX_SQ_ViewModel _RX_SQ_ViewModel=new Tuner_RX_SQ_ViewModel();
        //TV SQ
        private Tuner_RX_TVSET_ViewModel _RX_TVSET_ViewModel=new Tuner_RX_TVSET_ViewModel();

        //频偏
        private Tuner_TxFreqAdjust_ViewModel _TxFreqAdjust_ViewModel=new Tuner_TxFreqAdjust_ViewModel();
        //发射功率
        private Tuner_TX_Power_ViewModel _TX_Power_ViewModel=new Tuner_TX_Power_ViewModel();

        //数字信道
        private Tuner_TxDigitalMod_ViewModel _TxDigitalMod_ViewModel=new Tuner_TxDigitalMod_ViewModel();
        //模拟信道
        private Tuner_TxAnalogMod_ViewModel _TxAnalogMod_ViewModel = new Tuner_TxAnalogMod_ViewModel();
        //发送信令模式
        private Tuner_TxSubVoiceMod_ViewModel _TxSubVoiceMod_ViewModel = new Tuner_TxSubVoiceMod_ViewModel();

        #region 获取设置属性
        /// <summary>
        /// 调试开始
        /// </summary>
        public bool TunerStart
        {
            get { return this._TunerStart; }
            // The string must match the property name. A rename that misses it leaves bound views
            // without updates.
            set {  this._TunerStart= value; RaisePropertyChanged("TunerStart"); }
        }
        public bool IsTunerTxRxModeAnalog
        {
            get { return this._IsTunerTxRxModeAnalog; }
            set { this._IsTunerTxRxModeAnalog = value; RaisePropertyChanged("IsTunerTxRxModeAnalog"); }
        }
        public bool IsTunerTxRxModeDigital
        {
            get { return this._IsTunerTxRxModeDigital; }
            set { this._IsTunerTxRxModeDigital = value; RaisePropertyChanged("IsTunerTxRxModeDigital"); }
        }
        


        public FrequencyBand FrequencyBandShow
        {
            get { return this._FrequencyBandShow; }
            // Raises no notification, so a view bound to the replaced FrequencyBand keeps showing
            // the old one.
            set { this._FrequencyBandShow = value; }
        }


        public Tuner_RX_TVSET_ViewModel RX_TVSET_ViewModel
        {
            get { return this._RX_TVSET_ViewModel; }
            set { this._RX_TVSET_ViewModel = value; }
        }

        //SQ 数据
        public Tuner_RX_SQ_ViewModel RX_SQ_ViewModel
        {
            get { return this._RX_SQ_ViewModel; }
            // UserControl_Tuner_SQ_12_5K binds to SQ1_12_5K_Show_List of this object once, at
            // construction. Replacing it here, which raises no notification, leaves that control
            // on the old list.
            set { this._RX_SQ_ViewModel = value; }
        }

       
        public Tuner_TxFreqAdjust_ViewModel TxFreqAdjust_ViewModel
        {
            get { return this._TxFreqAdjust_ViewModel; }
            set { this._TxFreqAdjust_ViewModel = value; }
        }

        public Tuner_TX_Power_ViewModel TX_Power_ViewModel
        {
            get { return this._TX_Power_ViewModel; }
            set { this._TX_Power_ViewModel = value; }
        }
      
        public Tuner_TxDigitalMod_ViewModel  TxDigitalMod_ViewModel
        {
            get { return this._TxDigitalMod_ViewModel; }
            set { this._TxDigitalMod_ViewModel = value; }
        }

        public Tuner_TxAnalogMod_ViewModel TxAnalogMod_ViewModel
        {
            get { return this._TxAnalogMod_ViewModel; }
            set { this._TxAnalogMod_ViewModel = value; }
        }

        public Tuner_TxSubVoiceMod_ViewModel TxSubVoiceMod_ViewModel
        {
            get { return this._TxSubVoiceMod_ViewModel; }
            // UserControl_Tuner_TxSubVoiceMod_25K binds to TxSubvoiceMod_25K_Show_List of this
            // object at construction. A replacement set here afterwards is not seen by an already
            // built control.
            set { this._TxSubVoiceMod_ViewModel = value; }
        }

        #endregion
    }
}
