using System;
using WRFrqTool_WpfApp.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;
using System.Security;



namespace WRFrqTool_WpfApp.Windows
{
    /// <summary>
    /// Window_Tuner.xaml 的互動邏輯
    /// </summary>
    public partial class Window_Tuner : Window
    {
        #region verToolTuner
        /// <summary>
        /// 調平工具列表(Tree元件)，清單文字與上層模組切換定義
        /// </summary>
        public enum e_Tuner2Tree
        {
            /// <summary>
            /// Values start at 0 and follow in declaration order, so reordering members shifts
            /// every value after the moved one.
            /// </summary>
            Basic_Settings = 0,     //TunerTree  調平工具介面子選項設定
            Tuner_TX,
            Tuner_RX
        }

        /// <summary>調平工具，接收項目表列清單(Tree 清單)</summary>
        public enum e_TunerRxTree
        {
            /// <summary>
            /// Members take 0, 1, 2 in order; inserting one in the middle renumbers everything
            /// below it.
            /// </summary>
            T_RX_TVSET = 0,
            T_RX_SQ_25K,
            T_RX_SQ_12_5K
        }

        /// <summary> 調平工具，發射項目表列清單(Tree 清單)</summary>
        public enum e_TunerTxTree
        {
            /// <summary>
            /// Numbered 0 through 6 in declaration order; adding a member anywhere but the end
            /// changes the values of those after it.
            /// </summary>
            T_TX_FreqAdjust = 0,
            T_TX_Power,
            T_DigitalTxMOD,
            T_AnalogTXMOD,
            T_TXSubVoiceMOD,
            T_TXSubVoiceMOD_25K,
            T_TXSubVoiceMOD_12_5K
        }
        #endregion

        #region 元件宣告

        public WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl.NumbericTextBox glbobject;

        public ViewModels.ToolTuner_ViewModel CMP_ToolTunermodel;

        #endregion

        public Window_Tuner()
        {
        }

        public Window_Tuner(MainWindow main_Window)
        {

        }



        /// <summary>
        /// Returns null as written, so any caller binding the result must handle a null collection.
        /// </summary>
        private ObservableCollection<C_ListView> BuildTunerItemListTree()
        {
            return null;
        }

        /// <summary>
        /// Returns null as written, so callers must not enumerate the result without a null check.
        /// </summary>
        private ObservableCollection<C_ListView> BuildTunerFreqBandItemListTree()
        {
            return null;
        }


        private void Create_TabItem(C_ListView newlist)
        {

        }

        #region "Action & Button event"

        //讀取調平機資料
        private void ReadALLTunerDATA_Click(System.Object sender, RoutedEventArgs e)
        {
            // Returns at once, so clicking read sends nothing to the device and changes no data.
            return;
        }


        private void SendALLTunerDATA_Click(System.Object sender, RoutedEventArgs e)
        {
            return;
        }


        public void RestartMCU(ViewModels.MainWindowViewModel viewmodel)
        {

        }


        #endregion


        //觸發menu item 切換調元件
        public void MenuOpenZone1(System.Object sender, EventArgs e)
        {

        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws if the left button is already released when it runs, so the
            // exception is caught and dropped to keep a quick click from ending the window.
            try
            {
                this.DragMove();
            }
            catch (Exception exc)
            {
            }

        }

        private void SaveTunerToolDataFile()
        {

        }

        private void Window_Closed(object sender, EventArgs e)
        {


        }

        private void NumbericTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        private void treeDigitalRadio_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
        }

        private void treeDigitalRadio_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void treeDigitalRadio_Selected(object sender, RoutedEventArgs e)
        {
        }
        private void Button_STOP_Click(object sender, RoutedEventArgs e)
        {
        }



        #region 可攜模組版
        #region 關閉偶發造成的區域鎖死
        private void Button_ExportFile_bin_Click(object sender, RoutedEventArgs e)
        {

        }


        private void DelayShowMessageBox(System.Object sender, EventArgs e)
        {

        }
        #endregion
        #endregion


    }


}
