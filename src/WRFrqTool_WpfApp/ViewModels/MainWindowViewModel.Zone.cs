/*
 * Lazily creates one RadioChannelControlHash_Model for this view model on the first read of the
 * property, and returns that same instance on every later read.
 */
namespace WRFrqTool_WpfApp.ViewModels
{
    using WRFrqTool_WpfApp.Models.RadioInfo;

    /// <summary>
    /// 主窗体VM - 区域列表页的行 (由区域列表生成，不写入文件)
    /// </summary>
    public partial class MainWindowViewModel
    {
        private RadioChannelControlHash_Model _RadioChannelControlHash_Model;
        public RadioChannelControlHash_Model RadioChannelControlHash_Model
        {
            get
            {
                // The model is created only on the first read, so all bindings share one instance
                // that was handed this view model.
                if (this._RadioChannelControlHash_Model == null)
                {
                    this._RadioChannelControlHash_Model = new RadioChannelControlHash_Model(this);
                }
                return this._RadioChannelControlHash_Model;
            }
        }
    }
}
