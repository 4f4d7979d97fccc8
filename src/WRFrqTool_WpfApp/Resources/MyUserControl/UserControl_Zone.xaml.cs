/*
 * Edits one zone of the radio. The right lists show the current zone's A- and B-section channels,
 * and the left lists show all channels through filtered default views. The buttons build zone
 * commands (add or remove channels, add or remove a zone, page, rename) and send them through
 * MainWindow. The shown handlers do not edit the zone lists themselves; Zone_RadioModelUpdate
 * refills both sections and the zone texts from a name and a list of channel numbers. Mouse
 * handlers on the right lists toggle items on click and extend the selection by dragging, with the
 * list's Tag carrying the direction. MyListboxIndexConverter gives an item's 1-based position in a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WRFrqTool_WpfApp.Models.RadioInfo;
using System.Globalization;
using System.ComponentModel;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// Interaction logic for UserControl_Zone.xaml
    /// </summary>
    public partial class UserControl_Zone : UserControl
    {
        /// <summary>
        /// GetDefaultView returns one view per collection, so the Filter set on it here applies to
        /// every control bound to that collection's default view.
        /// </summary>
        ICollectionView MyChannel_Listview;
        ZoneChannelFilter filter;

        /// <summary>
        /// The same arrangement for the B-section channel collection.
        /// </summary>
        ICollectionView BsectionChannel_Listview;
        ZoneChannelFilter Bsectionfilter;

        /// <summary>
        /// Declared but never read or written.
        /// </summary>
        int LostKeyboardFocus_flag;

        #region 多选ListBox
        /*PreviewMouseLeftButtonDown mouse down*/
        bool BSection_inMouseSelectionMode = false;
        /// <summary>
        /// A new list is made on each B-section mouse down and emptied on mouse up.
        /// </summary>
        List<ListBoxItem> BSection_LeftBoxselectedItems;

        /*PreviewMouseMove when dragging*/
        bool inMouseSelectionMode = false;
        List<ListBoxItem> LeftBoxselectedItems;
        #endregion

        /// <summary>
        /// Besides the setup shared with the MainWindow overload, this constructor also registers
        /// itself through ChangeSetLock.
        /// </summary>
        public UserControl_Zone()
        {
            InitializeComponent();
            /*default zone is zone1*/
            this.TextBlock_CurrentZoneIndex.Text = WRChipModel.StaticValue.CurrentZoneIndex.ToString();

            /*当前区域对应列表*/
            DataContext = WRChipModel.RadioModel.Instance.CurrentZoneChannalLists;

            /*all channel list*/
            MyChannel_Listview = CollectionViewSource.GetDefaultView(MainWindow.AllRadioModelChannel_List);
            // FilterItem accepts every item, so the left list shows every channel in the
            // collection.
            filter = new ZoneChannelFilter(MainWindow.AllRadioModelChannel_List);
            MyChannel_Listview.Filter = filter.FilterItem;
            // The left list binds to the view rather than the collection, so the view's filter
            // decides what it shows.
            LeftListBox_ZoneAvailableChannelList.ItemsSource = MyChannel_Listview;

            // The B section gets its own view and filter over its own channel collection.
            BsectionChannel_Listview = CollectionViewSource.GetDefaultView(MainWindow.AllBSectionRadioModelChannel_List);
            Bsectionfilter = new ZoneChannelFilter(MainWindow.AllBSectionRadioModelChannel_List);
            BsectionChannel_Listview.Filter = Bsectionfilter.FilterItem;
            B_SectionLeftListBox_ZoneAvailableChannelList.ItemsSource = BsectionChannel_Listview;

            // Subscribes to model updates from the device; nothing unsubscribes, so the
            // command object keeps this control alive.
            LockMac.Command.Inst.Zone_RadioModelUpdate += Zone_RadioModelUpdate;

            MainWindow.MainMainWindow.ChangeSetLock(this);
        }

        /// <summary>
        /// Does the same binding and subscribing as the parameterless constructor, but without the
        /// ChangeSetLock call.
        /// </summary>
        public UserControl_Zone(MainWindow main_Window)
        {
            InitializeComponent();
            /*default zone is zone1*/
            this.TextBlock_CurrentZoneIndex.Text = WRChipModel.StaticValue.CurrentZoneIndex.ToString();

            /*当前区域对应列表*/
            DataContext = WRChipModel.RadioModel.Instance.CurrentZoneChannalLists;

            /*all channel list*/
            MyChannel_Listview = CollectionViewSource.GetDefaultView(MainWindow.AllRadioModelChannel_List);
            filter = new ZoneChannelFilter(MainWindow.AllRadioModelChannel_List);
            MyChannel_Listview.Filter = filter.FilterItem;
            LeftListBox_ZoneAvailableChannelList.ItemsSource = MyChannel_Listview;

            BsectionChannel_Listview = CollectionViewSource.GetDefaultView(MainWindow.AllBSectionRadioModelChannel_List);
            Bsectionfilter = new ZoneChannelFilter(MainWindow.AllBSectionRadioModelChannel_List);
            BsectionChannel_Listview.Filter = Bsectionfilter.FilterItem;
            B_SectionLeftListBox_ZoneAvailableChannelList.ItemsSource = BsectionChannel_Listview;
            // Each instance adds its own handler, so with two instances alive a single update
            // refills the shared zone model twice.
            LockMac.Command.Inst.Zone_RadioModelUpdate += Zone_RadioModelUpdate;
        }
#region listview update
        /// <summary>
        /// 电台应答区域命令后刷新：区域号、区域数目、名称与两段的信道
        /// </summary>
        private void Zone_RadioModelUpdate(string name, List<int> numbers)
        {
            // This is the same RadioZone_Model the constructor set as DataContext; it is edited in
            // place.
            RadioZone_Model zone = WRChipModel.RadioModel.Instance.CurrentZoneChannalLists;
            zone.ZoneName = name;
            // Both sections are filled from one numbers list: for [3, 7], with channels 3 and 7 in
            // the A list but only 7 in the B list, the A section gets 3 and 7 and the B section
            // gets 7.
            ZoneChannelsFill(zone.Channel_List, MainWindow.AllRadioModelChannel_List, numbers);
            ZoneChannelsFill(zone.B_Section_Channel_List, MainWindow.AllBSectionRadioModelChannel_List, numbers);
            // Writing the name into both the edit box and the display block makes them equal, so
            // the next focus loss in the name box sends no rename.
            TextBlock_CH_ZoneName.Text = TextBox_CH_ZoneName.Text = name;
            // The page buttons parse these text blocks, so this update is what moves their
            // starting zone and their limit.
            TextBlock_CurrentZoneIndex.Text = WRChipModel.StaticValue.CurrentZoneIndex.ToString();
            TextBlock_ZoneListNumber.Text = WRChipModel.StaticValue.ZoneMaxNum.ToString();
        }

        /// <summary>
        /// 区域的信道：按电台给出的信道号从可选信道中取
        /// </summary>
        private static void ZoneChannelsFill(ObservableCollection<RadioChannel_Model> zoneChannels, ObservableCollection<RadioChannel_Model> all, List<int> numbers)
        {
            // Clearing first drops the earlier channels and any selection of them in the bound
            // lists; numbers are taken in order, a number with no channel is skipped, and a
            // repeated number adds its channel again.
            zoneChannels.Clear();
            foreach (int number in numbers)
            {
                // If several channels share an indexid, the first one in the collection is used.
                RadioChannel_Model channel = all.FirstOrDefault(c => c.indexid == number);
                if (channel != null)
                {
                    zoneChannels.Add(channel);
                }
            }
        }

        private void RightListBox_ZoneChannelList_SourceUpdated(object sender, EventArgs e) 
        {
        }

        private void B_Section_RightListBox_CurrentZoneChannelList_SourceUpdated(object sender, EventArgs e)
        {
        }

#endregion

#region channel add to current zone
        private void Button_ADD_Click(object sender, RoutedEventArgs e)
        {

                // With nothing selected SelectedIndex is -1, so this gives 0, the first row.
                int ScrollIndex = RightListBox_CurrentZoneChannelList.SelectedIndex + 1;
                foreach (RadioChannel_Model Item in LeftListBox_ZoneAvailableChannelList.SelectedItems)
                {
                    // A channel is only sent when its channel type matches the radio's current
                    // channel; any other channel gets a message box, once per channel.
                    if (MainWindow.MainMainWindow.CurrentChlModel.ChannelType == Item.ChannelType)
                    {
                        if (WRChipModel.RadioModel.Instance.CurrentZoneChannalLists.Channel_List.Contains(Item))
                        {
                            MessageBox.Show(Item.ChannelName + "is already exist in Zone");
                        }
                        else
                        {
                            // The command carries only the channel's indexid; this handler does
                            // not add to the list, which changes when Zone_RadioModelUpdate
                            // refills it.
                            MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_CHL)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_ADD_TO_ZONE)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(Item.indexid));

                            // Waits 200 ms after each command on the UI thread, so adding ten
                            // channels holds the window for about two seconds.
                            Thread.Sleep(200);
                        }
                    }
                    else
                    {
                        MessageBox.Show("ADD failed. RadioConfigMode is different!.");
                    }
                }


                // Selects the row below the old selection and scrolls it into view.
                RightListBox_CurrentZoneChannelList.SelectedIndex = ScrollIndex;
                /*屏幕自动滚动*/
                RightListBox_CurrentZoneChannelList.ScrollIntoView(RightListBox_CurrentZoneChannelList.SelectedItem);

                /*强制更新*/
                this.RightListBox_CurrentZoneChannelList.Items.Refresh();
                this.LeftListBox_ZoneAvailableChannelList.ItemsSource = MyChannel_Listview;

        }
        private void Button_Remove_Click(object sender, RoutedEventArgs e)
        {

                // Selects the item above the first selected one; at the top, or with nothing
                // selected, this gives -1, which clears the selection.
                int ScrollIndex = Math.Max(-1, RightListBox_CurrentZoneChannelList.SelectedIndex - 1);
                // A copy of the selection: each device reply refills the zone's channels, which
                // clears the selection.
                foreach (RadioChannel_Model Item in RightListBox_CurrentZoneChannelList.SelectedItems.Cast<RadioChannel_Model>().ToList())
                {
                    // Removal uses the zone client while adding uses the channel client; both send
                    // the channel's indexid with the zone value type.
                    MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_DEL_FR_ZONE)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(Item.indexid));
                    // Each removal also waits 200 ms on the UI thread.
                    Thread.Sleep(200);

                }
                /*选择前一个*/
                RightListBox_CurrentZoneChannelList.SelectedIndex = ScrollIndex;
                /*屏幕自动滚动*/
                RightListBox_CurrentZoneChannelList.ScrollIntoView(RightListBox_CurrentZoneChannelList.SelectedItem);

                /*强制更新*/
                this.RightListBox_CurrentZoneChannelList.Items.Refresh();
                this.LeftListBox_ZoneAvailableChannelList.ItemsSource = MyChannel_Listview;



        }
                /*B section add channel to current zone*/
        private void B_Section_Button_ADD_Click(object sender, RoutedEventArgs e)
        {

                // B-section version of the add: the type check and command are the same, and
                // duplicates are checked against the B list.
                int ScrollIndex = B_Section_RightListBox_CurrentZoneChannelList.SelectedIndex + 1;
                foreach (RadioChannel_Model Item in B_SectionLeftListBox_ZoneAvailableChannelList.SelectedItems)
                {
                    if (MainWindow.MainMainWindow.CurrentChlModel.ChannelType == Item.ChannelType)
                    {
                        if (WRChipModel.RadioModel.Instance.CurrentZoneChannalLists.B_Section_Channel_List.Contains(Item))
                        {
                            MessageBox.Show(Item.ChannelName + "is already exist in Zone");
                        }
                        else
                        {
                            // Built exactly like the A-section add command; nothing in it names
                            // the B section.
                            MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_CHL)
                                .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_ADD_TO_ZONE)
                                .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                .SetChannelNumber(Item.indexid));

                            Thread.Sleep(200);
                        }
                    }
                    else
                    {
                        MessageBox.Show("ADD failed. RadioConfigMode is different!.");
                    }
                }


                B_Section_RightListBox_CurrentZoneChannelList.SelectedIndex = ScrollIndex;
                /*屏幕自动滚动*/
                B_Section_RightListBox_CurrentZoneChannelList.ScrollIntoView(B_Section_RightListBox_CurrentZoneChannelList.SelectedItem);

                /*强制更新*/
                this.B_Section_RightListBox_CurrentZoneChannelList.Items.Refresh();
                this.B_SectionLeftListBox_ZoneAvailableChannelList.ItemsSource = BsectionChannel_Listview;
        }
        private void B_Section_Button_Remove_Click(object sender, RoutedEventArgs e)
        {
                // Same steps as Button_Remove_Click, applied to the B-section right list.
                int ScrollIndex = Math.Max(-1, B_Section_RightListBox_CurrentZoneChannelList.SelectedIndex - 1);
                foreach (RadioChannel_Model Item in B_Section_RightListBox_CurrentZoneChannelList.SelectedItems.Cast<RadioChannel_Model>().ToList())
                {
                    // The same remove command as in the A section, one per selected channel.
                    MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_DEL_FR_ZONE)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(Item.indexid));
                    Thread.Sleep(200);

                }

                /*选择前一个*/
                B_Section_RightListBox_CurrentZoneChannelList.SelectedIndex = ScrollIndex;
                /*屏幕自动滚动*/
                B_Section_RightListBox_CurrentZoneChannelList.ScrollIntoView(B_Section_RightListBox_CurrentZoneChannelList.SelectedItem);

                /*强制更新*/
                this.B_Section_RightListBox_CurrentZoneChannelList.Items.Refresh();
                this.B_SectionLeftListBox_ZoneAvailableChannelList.ItemsSource = BsectionChannel_Listview;



        }
#endregion

#region channel zone add to upper zone

        private void Button_ZoneListADD_Click(object sender, RoutedEventArgs e)
        {
            // Sends a zone add request with DISPLAY_ALL_LIST as its number; this handler changes
            // no list, count or zone text.
            MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_ZONE_ADD)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(WRChipModel.FinalValue.DISPLAY_ALL_LIST));
        }

        private void Button_ZoneListDelete_Click(object sender, RoutedEventArgs e)
        {
            // The remove request carries no channel number.
            MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_ZONE_REMOVE)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE));
        }
#endregion

#region  page chage
        private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
        {
            // Reads the current zone back from the display text, which only the constructor and
            // Zone_RadioModelUpdate set.
            int OldZoneIndex = Convert.ToInt32(TextBlock_CurrentZoneIndex.Text, 10);
            // At zone 1 nothing is sent; from any other zone a jump request with number 0 is sent.
            if (1 != OldZoneIndex)
            {
                MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                                     .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_ZONE_ADJ_JUMP)
                                                                                     .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                                     .SetChannelNumber(0));
            }


        }

        private void Button_PageUp_Click(object sender, RoutedEventArgs e)
        {
            int OldZoneIndex = Convert.ToInt32(TextBlock_CurrentZoneIndex.Text, 10);
            if (1 != OldZoneIndex)
            {
                // Going back from zone 3 sends 2, using the page-down opcode.
                int dwNewZone = OldZoneIndex - 1;
                MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                                     .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_ZONE_ADJ_PG_DN)
                                                                                     .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                                     .SetChannelNumber(dwNewZone));
            }

        }

        private void Button_Pageown_Click(object sender, RoutedEventArgs e)
        {
            int currentZoneIndex = Convert.ToInt32(TextBlock_CurrentZoneIndex.Text, 10);
            // At the last zone, e.g. 5 of 5, nothing is sent; from zone 3 of 5 the request carries
            // 4.
            if (currentZoneIndex == WRChipModel.StaticValue.ZoneMaxNum)
            {
                return;
            }

            // No page turns before the radio has told its zone count.
            if (WRChipModel.StaticValue.ZoneMaxNum == WRChipModel.FinalValue.MsgEmptyValue)
            {
                return;
            }

            MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_ZONE_ADJ_PG_UP)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(currentZoneIndex + 1));




        }
        
        private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
        {

            int currentZoneIndex = Convert.ToInt32(TextBlock_CurrentZoneIndex.Text, 10);
            if (currentZoneIndex == WRChipModel.StaticValue.ZoneMaxNum)
            {
                return;
            }
            if (WRChipModel.StaticValue.ZoneMaxNum == WRChipModel.FinalValue.MsgEmptyValue)
            {
                return;
            }
            // Uses the page-up opcode with ZoneMaxNum, so from zone 2 of 5 it asks for zone 5.
            MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_ZONE_ADJ_PG_UP)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(WRChipModel.StaticValue.ZoneMaxNum));
        }
#endregion


#region Key Board Input contact 
        private void TextBox_ZoneName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Compares the exact type name, so only a GB2312TextBox itself, and not a subclass,
            // starts a rename.
            if (e.OriginalSource.GetType().FullName.Equals("WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl.GB2312TextBox"))
            {
                // If the name is unchanged, nothing is sent.
                if (TextBlock_CH_ZoneName.Text == TextBox_CH_ZoneName.Text)
                {
                }
                else
                {
                    // The default name is taken as it is after trimming, and the empty check is
                    // skipped.
                    if (TextBox_CH_ZoneName.Text == WRChipModel.FinalValue.DefaultName)
                    {
                        TextBox_CH_ZoneName.Text = TextBlock_CH_ZoneName.Text = TextBox_CH_ZoneName.Text.Trim();
                    }
                    else
                    {

                        if (string.IsNullOrEmpty(TextBox_CH_ZoneName.Text))
                        {
                            // An empty name is reported and the box is restored from the model's
                            // ZoneName; that restored name is still sent below.
                            MainWindow.MainMainWindow.Macro_ERROR(TextManage.FindValue("ZONE_DISPLAY_NAME_EMPTY"));
                            TextBlock_CH_ZoneName.Text = TextBox_CH_ZoneName.Text = (DataContext as RadioZone_Model).ZoneName;
                        }
                        else
                        {
                            TextBlock_CH_ZoneName.Text = TextBox_CH_ZoneName.Text = TextBox_CH_ZoneName.Text.Trim();
                        }


                    }
                    /*get alias*/
                    WRFrqTool_WpfApp.WRChipModel.RadioModel.Instance.CurrentZoneChannalLists.ZoneName = TextBlock_CH_ZoneName.Text;
                    /*发送命令*/
                    System.Diagnostics.Trace.WriteLine("------press <Enter> key--------------UserControl_Zone----------------" + TextBlock_CH_ZoneName.Text);
                    // The model's ZoneName is set first, and the command sends that value through
                    // SetGB2312.
                    MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                       .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_ZONE_NAME)
                       .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                       .SetGB2312(WRChipModel.RadioModel.Instance.CurrentZoneChannalLists.ZoneName));
                }
            }
           
        }
#endregion

#region right mouse multi-select and drag

        /// <summary>
        /// A single click toggles the item and stores the direction in the list's Tag, 1 for
        /// selecting and -1 for deselecting, for the drag that may follow.
        /// </summary>
        private void Bsection_lbItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The sender must be a ListBoxItem; any other sender leaves lbItem null, and a single
            // click then throws.
            ListBoxItem lbItem = sender as ListBoxItem;
            switch (e.ClickCount)
            {
                case 1:
                    {

                            if (lbItem.IsSelected)
                            {
                                lbItem.IsSelected = false;
                                B_Section_RightListBox_CurrentZoneChannelList.SelectedItems.Remove(lbItem.DataContext);
                                
                                B_Section_RightListBox_CurrentZoneChannelList.Tag = -1;
                            }
                            else
                            {
                                lbItem.IsSelected = true;
                                //防止变成rank-2，所以先remove，再add
                                B_Section_RightListBox_CurrentZoneChannelList.SelectedItems.Remove(lbItem.DataContext);
                                B_Section_RightListBox_CurrentZoneChannelList.SelectedItems.Add(lbItem.DataContext);
                                
                                B_Section_RightListBox_CurrentZoneChannelList.Tag = 1;
                            }
                       
                    }
                    break;
                // A double click changes no selection, but it still starts drag mode below.
                case 2:
                    break;
                default: break;
            }

          // Set after every press, so moving with the button held applies the Tag direction to the
          // items passed over.
          BSection_inMouseSelectionMode = true;
          BSection_LeftBoxselectedItems = new List<ListBoxItem>();
        }

        private void Bsection_lbItem_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
             // A mouse-up on a B-section item ends that section's drag.
             BSection_inMouseSelectionMode = false;
             if (BSection_LeftBoxselectedItems != null)
             {
                 BSection_LeftBoxselectedItems.Clear();
             }
        }

        private void Bsection_lbItem_PreviewMouseMove(object sender, MouseEventArgs e)
        {

            // Hit tests run only between a press on a B-section item and its release.
            if (BSection_inMouseSelectionMode)
        {
            PointHitTestParameters hitTestParams = new PointHitTestParameters(e.GetPosition(B_Section_RightListBox_CurrentZoneChannelList));
            // The dragged items are the right list box's, so the hit test runs on the box the point
            // is measured from.
            VisualTreeHelper.HitTest(B_Section_RightListBox_CurrentZoneChannelList,
                null,
                HitTestCallback,
                hitTestParams);
        }
    }

        /// <summary>
        /// The same toggle and Tag logic as the B-section handler, applied to the A-section right
        /// list.
        /// </summary>
        private void lbItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem lbItem = sender as ListBoxItem;
            switch (e.ClickCount)
            {
                case 1:
                    {

                            if (lbItem.IsSelected)
                            {
                                lbItem.IsSelected = false;
                                RightListBox_CurrentZoneChannelList.SelectedItems.Remove(lbItem.DataContext);
                           
                                RightListBox_CurrentZoneChannelList.Tag = -1;
                            }
                            else
                            {
                                lbItem.IsSelected = true;
                                //防止变成rank-2，所以先remove，再add
                                RightListBox_CurrentZoneChannelList.SelectedItems.Remove(lbItem.DataContext);
                                RightListBox_CurrentZoneChannelList.SelectedItems.Add(lbItem.DataContext);
                           
                                RightListBox_CurrentZoneChannelList.Tag = 1;
                            }

                    }
                    break;
                case 2:
                    break;
                default: break;
            }

        // Starts drag mode for the A section, including after a double click.
        inMouseSelectionMode = true;
        LeftBoxselectedItems = new List<ListBoxItem>();
        }

        private void lbItem_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // A mouse-up on an A-section item ends that section's drag.
            inMouseSelectionMode = false;
            if (LeftBoxselectedItems != null)
            {
                LeftBoxselectedItems.Clear();
            }
        }

        private void lbItem_PreviewMouseMove(object sender, MouseEventArgs e)
        {

            // Hit tests run only while an A-section press is held.
            if (inMouseSelectionMode)
            {
                PointHitTestParameters hitTestParams = new PointHitTestParameters(e.GetPosition(RightListBox_CurrentZoneChannelList));
                // The point is relative to the right list box, whose items are dragged over, and is
                // tested against that box.
                VisualTreeHelper.HitTest(RightListBox_CurrentZoneChannelList,
                    null,
                    HitTestCallback,
                    hitTestParams);
            }

        }

        /// <summary>
        /// 拖动多选：鼠标经过的信道按按下时的方向选中 (Tag 1) 或取消 (Tag -1)
        /// </summary>
        private HitTestResultBehavior HitTestCallback(HitTestResult result)
        {
            // Walks up from the visual that was hit, e.g. a TextBlock in the item template, to its
            // ListBoxItem; a hit outside any item ends at null and changes nothing.
            DependencyObject hit = result.VisualHit;
            while (hit != null && !(hit is ListBoxItem))
            {
                hit = VisualTreeHelper.GetParent(hit);
            }
            if (hit != null)
            {
                // The B-section flag picks the list whose Tag is read; when it is false, the
                // A-section Tag is used. A Tag that was never set converts to 0, which deselects.
                ListBox list = BSection_inMouseSelectionMode ? B_Section_RightListBox_CurrentZoneChannelList : RightListBox_CurrentZoneChannelList;
                ((ListBoxItem)hit).IsSelected = Convert.ToInt32(list.Tag) == 1;
            }
            // Stops after the first result, so only the topmost visual under the pointer counts.
            return HitTestResultBehavior.Stop;
        }
#endregion

#region Add ALl and Remove All

        /// <summary>
        /// Adds every item in the B-section left list without the duplicate or type check used
        /// by the single add.
        /// </summary>
        private void B_Section_Button_ADDALL_Click(object sender, RoutedEventArgs e)
        {

            // Through the accept-all filter, the left list's items are every B-section channel;
            // each gets one add command, followed by a 200 ms wait.
            foreach (RadioChannel_Model Item in B_SectionLeftListBox_ZoneAvailableChannelList.Items)
            {
                MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_CHL)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_ADD_TO_ZONE)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(Item.indexid));

                Thread.Sleep(200);
            }

            this.B_Section_RightListBox_CurrentZoneChannelList.Items.Refresh();
            this.B_SectionLeftListBox_ZoneAvailableChannelList.ItemsSource = BsectionChannel_Listview;

        }

        private void Button_ADDALL_Click(object sender, RoutedEventArgs e)
        {

            // Checks each channel for a duplicate in the A list, but not the channel type that the
            // single add compares.
            foreach (RadioChannel_Model Item in LeftListBox_ZoneAvailableChannelList.Items)
            {
                

                    if (WRChipModel.RadioModel.Instance.CurrentZoneChannalLists.Channel_List.Contains(Item))
                    {
                        // Shows a separate message box for each channel already in the zone, and
                        // each box waits for the user.
                        MessageBox.Show(Item.ChannelName + "is already exist in Zone");
                    }
                    else
                    {
                        MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_CHL)
                                                                              .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_ADD_TO_ZONE)
                                                                              .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                              .SetChannelNumber(Item.indexid));

                        Thread.Sleep(200);
                    }
                
            }


            this.RightListBox_CurrentZoneChannelList.Items.Refresh();
            this.LeftListBox_ZoneAvailableChannelList.ItemsSource = MyChannel_Listview;
        }
         
         /// <summary>
         /// Enumerates a copy of the zone's channels, since each device reply refills them.
         /// </summary>
         private void Button_RemoveALL_Click(object sender, RoutedEventArgs e)
        {
            foreach (RadioChannel_Model Item in RightListBox_CurrentZoneChannelList.Items.Cast<RadioChannel_Model>().ToList())
            {
                    MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_DEL_FR_ZONE)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(Item.indexid));
                    // Removing thirty channels this way blocks the window for about six seconds.
                    Thread.Sleep(200);
            }

            this.RightListBox_CurrentZoneChannelList.Items.Refresh();
            this.LeftListBox_ZoneAvailableChannelList.ItemsSource = MyChannel_Listview;
                  
        }

        private void B_Section_Button_RemoveALL_Click(object sender, RoutedEventArgs e)
        {

                // Same as Button_RemoveALL_Click, applied to the B-section list, again through a
                // copy.
                foreach (RadioChannel_Model Item in B_Section_RightListBox_CurrentZoneChannelList.Items.Cast<RadioChannel_Model>().ToList())
                {
                    MainWindow.MainMainWindow.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                                                                      .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_DEL_FR_ZONE)
                                                                      .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                                                                      .SetChannelNumber(Item.indexid));
                    Thread.Sleep(200);

                }

            this.B_Section_RightListBox_CurrentZoneChannelList.Items.Refresh();
            this.B_SectionLeftListBox_ZoneAvailableChannelList.ItemsSource = BsectionChannel_Listview;


        }




#endregion




    }

    /// <summary>
    /// FilterItem returns true for every item, so the views hide nothing, and the constructor keeps
    /// nothing of the list it is given.
    /// </summary>
    public class ZoneChannelFilter
    {
        public List<RadioChannel_Model> CurrentZoneChannelListFiler;

        uint type;
        public uint Type
        {
            get { return type; }
            set
            {
                type = value;
            }
        }

        public ZoneChannelFilter(ObservableCollection<RadioChannel_Model> list)
        {

        }

        public bool FilterItem(object item)
        {
            return true;
        }


    }

    /// <summary>
    /// Multi-binding converter for an item's 1-based position: values[1] is the item and values[2]
    /// is the list searched with IndexOf.
    /// </summary>
    public class MyListboxIndexConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isReady = true;
            dynamic currentChannelList;

            try
            {
                // With fewer than three values, reading values[2] throws IndexOutOfRangeException;
                // it is caught here and null is returned.
                currentChannelList = values[2];
            }
            catch
            {
                return null;
            }


            // values[0] only takes part in this null check; any null value means the binding is
            // not ready yet.
            foreach (object value in values)
            {
                if (value == null)
                {
                    isReady = false;
                    break;
                }
            }

            if (isReady)
            {
                // IndexOf is resolved at run time through dynamic: an item third in the list gives
                // 2 + 1 = 3, and an item not found gives -1 + 1 = 0.
                return currentChannelList.IndexOf(values[1]) + 1;

            }
            else
            {
                // Returned while any input is still null.
                return int.MaxValue;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // The conversion works one way only, so nothing is written back.
            return null;
        }

    }
}
