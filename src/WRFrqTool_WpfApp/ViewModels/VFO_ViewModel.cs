using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models;
using System.Xml.Serialization;
namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// VFO_A_Section, VFO_B_Section, VFO_Current_Section and the index and count setters raise no
    /// change notification, so bindings only see values set before the view reads them.
    /// VFO_SectionList is the only property that notifies. The page builds VFO_SectionList from the A
    /// and B sections; Write and the codeplug file take its first two sections (MainWindowViewModel's
    /// RadioSettings_VFOSettingModel and RadioSettings_VFO_B_SectionModel), so a loaded file's A and
    /// B sections are the ones the page edits.
    /// </summary>
    [Serializable]
    public class VFO_ViewModel : NotificationObject
    {
        private Models.RadioInfo.Radio_VFO_DataModel _VFO_A_Section;
        public Models.RadioInfo.Radio_VFO_DataModel VFO_A_Section
        {
            get { return _VFO_A_Section; }
            set { _VFO_A_Section = value; }
        }

        private Models.RadioInfo.Radio_VFO_DataModel _VFO_B_Section;
        public Models.RadioInfo.Radio_VFO_DataModel VFO_B_Section
        {
            get { return _VFO_B_Section; }
            set { _VFO_B_Section = value; }
        }
        private ObservableCollection<Models.RadioInfo.Radio_VFO_DataModel> _VFO_SectionList;
        [XmlIgnore]
        public ObservableCollection<Models.RadioInfo.Radio_VFO_DataModel> VFO_SectionList
        {
            get { return _VFO_SectionList; }
            set { _VFO_SectionList = value; RaisePropertyChanged("VFO_SectionList"); }
        }

        private Models.RadioInfo.Radio_VFO_DataModel _VFO_Current_Section;
        [XmlIgnore]
        public Models.RadioInfo.Radio_VFO_DataModel VFO_Current_Section
        {
            get { return _VFO_Current_Section; }
            set { _VFO_Current_Section = value; }
        }
        /// <summary>
        /// Nothing here ties this index or the count to VFO_SectionList. Whoever sets them has to
        /// keep them in range and in step with the list.
        /// </summary>
        private int _VFO_Current_Section_Index;
        public int VFO_Current_Section_Index
        {
            get { return _VFO_Current_Section_Index; }
            set { _VFO_Current_Section_Index = value; }
        }

        private int _VFO_Current_Section_Count;
        public int VFO_Current_Section_Count
        {
            get { return _VFO_Current_Section_Count; }
            set { _VFO_Current_Section_Count = value; }
        }
    }
}
