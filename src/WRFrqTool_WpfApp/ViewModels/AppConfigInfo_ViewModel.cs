/*
 * Loads the application's menu settings from an XML file and exposes each one as a bindable string
 * property. BuildMenuConfig opens the file at ConfigFilePath and reads one ConfigItem per
 * e_MenuSet member, using the member's name as the element name. The constructor copies each
 * item's Text into the matching AppConfig_* property. SaveMenuConfig changes an item in MenuConfig
 * and writes that element back through the same XmlAppDataService. Static lists supply the option
 * entries for the menu's combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using WRFrqTool_WpfApp.DataService;
using WRFrqTool_WpfApp.Models;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.ViewModels
{
    public class AppConfigInfo_ViewModel : NotificationObject
    {
        /// <summary>
        /// Static and shared by every instance; IDs count from 0 in list order.
        /// </summary>
        public static List<ComoboxItem> Language_Config = new List<ComoboxItem>()
        {
            new ComoboxItem{ ID = 0, info = "Simplified Chinese"},
            new ComoboxItem{ ID = 1, info = "English"},
            new ComoboxItem{ ID = 2, info = "Korean"},
        };
        public static List<ComoboxItem> ProgramMode_Config = new List<ComoboxItem>()
        {
            new ComoboxItem{ ID = 0, info = "PO770/PO710/PO750"},
            new ComoboxItem{ ID = 1, info = "TC0210"},
            new ComoboxItem{ ID = 2, info = "Beta Version 1"},
        };
        public static List<ComoboxItem> Com_Interface_Config = new List<ComoboxItem>()
        {
            new ComoboxItem{ ID = 0, info = "PO770"},
            new ComoboxItem{ ID = 1, info = "THD72"},
            new ComoboxItem{ ID = 2, info = "Other"},
        };
        public static List<ComoboxItem> UVFrqRangSelect = new List<ComoboxItem>()
        {
            new ComoboxItem{ ID = 0, info = "134MHz - 174MHz"},
            new ComoboxItem{ ID = 1, info = "245MHz - 520MHz"},
            new ComoboxItem{ ID = 2, info = "245MHz - 520MHz(old)"},
        };
        public static List<ComoboxItem> SectionNumberslist = new List<ComoboxItem>()
        {
            new ComoboxItem{ ID = 0, info = "SectionOne"},
            new ComoboxItem{ ID = 1, info = "SectionTwo"},
        };
        /// <summary>
        /// Member names are also the XML element names, since set.ToString() is passed to the
        /// reader and writer, so renaming a member changes which element is used.
        /// </summary>
        public enum e_MenuSet : int
        {
            /// <summary>
            /// Values run 0 to 6 in declaration order, and Enum.GetValues returns them in that
            /// order when the configuration is built.
            /// </summary>
            Language = 0,
            ProgramMode,
            ComPrintfVisible,
            ComSelect,
            ComInterface,
            UVFrqRangSelect,
            SectionNumbers,
        }
        #region 系统基本配置
        private string _AppConfig_LanguageSelect;

        /// <summary>
        /// 界面语言
        /// </summary>
        public string AppConfig_LanguageSelect
        {
            get { return _AppConfig_LanguageSelect; }
            set
            {
                // The event is raised only when the string really changes (ordinal comparison), so
                // setting the same value again notifies no one.
                if (_AppConfig_LanguageSelect != value)
                {
                    _AppConfig_LanguageSelect = value;
                    RaisePropertyChanged("AppConfig_LanguageSelect");
                }
            }
        }

        private string _AppConfig_ProgramMode;

        /// <summary>
        /// 编程模式
        /// </summary>
        public string AppConfig_ProgramMode
        {
            get { return _AppConfig_ProgramMode; }
            set
            {
                if (_AppConfig_ProgramMode != value)
                {
                    _AppConfig_ProgramMode = value;
                    RaisePropertyChanged("AppConfig_ProgramMode");
                }
            }
        }

        private string _AppConfig_PrintfVisible;
        //串口打印数据显示
        public string AppConfig_PrintfVisible
        {
            get { return _AppConfig_PrintfVisible; }
            set
            {
                if (_AppConfig_PrintfVisible != value)
                {
                    _AppConfig_PrintfVisible = value;
                    RaisePropertyChanged("AppConfig_PrintfVisible");
                }
            }
        }
        private string _AppConfig_COMSelect;
        //串口选择
        public string AppConfig_COMSelect
        {
            get { return _AppConfig_COMSelect; }
            set
            {
                if (_AppConfig_COMSelect != value)
                {
                    _AppConfig_COMSelect = value;
                    RaisePropertyChanged("AppConfig_COMSelect");
                }
            }
        }

        private string _AppConfig_Com_InterfaceSelect;
        //串口接口
        public string AppConfig_Com_InterfaceSelect
        {
            get { return _AppConfig_Com_InterfaceSelect; }
            set
            {
                if (_AppConfig_Com_InterfaceSelect != value)
                {
                    _AppConfig_Com_InterfaceSelect = value;
                    RaisePropertyChanged("AppConfig_Com_InterfaceSelect");
                }
            }
        }

        private string _AppConfig_UVFrqRangSelect;
        //uv频段选择
        public string AppConfig_UVFrqRangSelect
        {
            get { return _AppConfig_UVFrqRangSelect; }
            set
            {
                if (_AppConfig_UVFrqRangSelect != value)
                {
                    _AppConfig_UVFrqRangSelect = value;
                    RaisePropertyChanged("AppConfig_UVFrqRangSelect");
                }
            }
        }

        private string _AppConfig_SectionNumbers;
        //区域选择
        public string AppConfig_SectionNumbers
        {
            get { return _AppConfig_SectionNumbers; }
            set
            {
                if (_AppConfig_SectionNumbers != value)
                {
                    _AppConfig_SectionNumbers = value;
                    RaisePropertyChanged("AppConfig_SectionNumbers");
                }
            }
        }

        /// <summary>
        /// SaveMenuConfig changes the ConfigItem objects held here, so this in-memory copy stays in
        /// step with what it writes.
        /// </summary>
        public AppConfig MenuConfig;
        private bool _Is_DigitalProgramMode;

        public bool Is_DigitalProgramMode
        {
            get { return _Is_DigitalProgramMode; }
            set
            {
                // Unlike the string properties, this one raises PropertyChanged on every set, even
                // when the value is the same.
                _Is_DigitalProgramMode = value;
                RaisePropertyChanged("Is_DigitalProgramMode");
            }
        }

        private Visibility _DigitalProgramMode_Display;

        public Visibility DigitalProgramMode_Display
        {
            get { return _DigitalProgramMode_Display; }
            set
            {
                _DigitalProgramMode_Display = value;
                RaisePropertyChanged("DigitalProgramMode_Display");
            }
        }

        private bool _Is_AnalogProgramMode;

        public bool Is_AnalogProgramMode
        {
            get { return _Is_AnalogProgramMode; }
            set
            {
                _Is_AnalogProgramMode = value;
                RaisePropertyChanged("Is_AnalogProgramMode");
            }
        }

        private Visibility _AnalogProgramMode_Display;

        public Visibility AnalogProgramMode_Display
        {
            get { return _AnalogProgramMode_Display; }
            set
            {
                _AnalogProgramMode_Display = value;
                RaisePropertyChanged("AnalogProgramMode_Display");
            }
        }

        #endregion
        /// <summary>
        /// 构建 菜单中的配置项目
        /// </summary>
        private AppConfig BuildMenuConfig()
        {
            AppConfig config = new AppConfig();
            // The file must be loaded before any ReadElementInfo call, because every read below
            // goes through the loaded document.
            XmlAppDataService.LoadXml(ConfigFilePath);
            foreach (e_MenuSet set in Enum.GetValues(typeof(e_MenuSet)))
            {
                // Each member gets a fresh item that ReadElementInfo fills from the element with
                // the member's name.
                ConfigItem item = new ConfigItem();
                XmlAppDataService.ReadElementInfo(set.ToString(), item);
                // Stored by enum key, which is how the constructor and SaveMenuConfig look the
                // items up.
                config[set] = item;
            }
            return config;
        }

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string ConfigFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "AppConfig.xml");

        /// <summary>
        /// 读入配置文件中的菜单配置
        /// </summary>
        public AppConfigInfo_ViewModel()
        {
            // Must run before the assignments below, since each one reads its Text from the built
            // configuration.
            MenuConfig = BuildMenuConfig();
            // Assigning through the properties raises PropertyChanged, but no binding is attached
            // yet while the constructor runs.
            AppConfig_LanguageSelect = MenuConfig[e_MenuSet.Language].Text;
            AppConfig_ProgramMode = MenuConfig[e_MenuSet.ProgramMode].Text;
            AppConfig_PrintfVisible = MenuConfig[e_MenuSet.ComPrintfVisible].Text;
            AppConfig_COMSelect = MenuConfig[e_MenuSet.ComSelect].Text;
            AppConfig_Com_InterfaceSelect = MenuConfig[e_MenuSet.ComInterface].Text;
            AppConfig_UVFrqRangSelect = MenuConfig[e_MenuSet.UVFrqRangSelect].Text;
            AppConfig_SectionNumbers = MenuConfig[e_MenuSet.SectionNumbers].Text;
        }

        /// <summary>
        /// 修改一项菜单配置并写回配置文件
        /// </summary>
        public void SaveMenuConfig(e_MenuSet set, string text, string appendText)
        {
            // This is the same object stored in MenuConfig, so the edits below also update the
            // in-memory configuration.
            ConfigItem item = MenuConfig[set];
            item.Text = text;
            item.AppendText = appendText;
            // Only this one element is written back; the matching AppConfig_* string property is
            // not changed by this method.
            XmlAppDataService.EditElementInfo(set.ToString(), item);
        }
    }
}
