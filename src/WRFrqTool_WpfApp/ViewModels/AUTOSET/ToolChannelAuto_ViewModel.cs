using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.ChannelModelsAutoSet;
using WRFrqTool_WpfApp.Resources;

namespace WRFrqTool_WpfApp.ViewModels.AUTOSET
{
    /// <summary>
    /// Holds the four auto-set models a channel batch-setup view binds to; each setter raises
    /// change notification so bindings pick up a replaced model.
    /// </summary>
    public class ToolChannelAuto_ViewModel : NotificationObject
    {
        FrequencyAutoSet_Model _Channel_FrequencyAutoSet;

        public FrequencyAutoSet_Model Channel_FrequencyAutoSet
        {
            get { return _Channel_FrequencyAutoSet; }
            set
            {
                _Channel_FrequencyAutoSet = value;
  
                // The string must match the property name exactly, or bound controls will not
                // refresh when the model is swapped.
                RaisePropertyChanged("Channel_FrequencyAutoSet");

            }
        }
        CHLisitCCAutoSet_Model _Channel_ColorAutoSet;

        public CHLisitCCAutoSet_Model Channel_ColorAutoSet
        {
            get { return _Channel_ColorAutoSet; }
            set
            {
                _Channel_ColorAutoSet = value;

                RaisePropertyChanged("Channel_ColorAutoSet");

            }
        }
        ChannelNameAuto_Model _Channel_NameAutoSet;

        public ChannelNameAuto_Model Channel_NameAutoSet
        {
            get { return _Channel_NameAutoSet; }
            set
            {
                _Channel_NameAutoSet = value;

                RaisePropertyChanged("Channel_NameAutoSet");

            }
        }
        ChannelSubvoiceAuto_Model _Channel_SubvoiceAutoSet;

        public ChannelSubvoiceAuto_Model Channel_SubvoiceAutoSet
        {
            get { return _Channel_SubvoiceAutoSet; }
            set
            {
                _Channel_SubvoiceAutoSet = value;

                RaisePropertyChanged("Channel_SubvoiceAutoSet");

            }
        }

        /// <summary>
        /// Models start null; whoever opens the view assigns them before bindings read them.
        /// </summary>
        public ToolChannelAuto_ViewModel()
        {
        }
    }
}
