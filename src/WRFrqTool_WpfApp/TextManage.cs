/*
 * Reads UI text from the application resources, in which the active language is one merged
 * dictionary taken from the language folder. SetLanguage swaps that dictionary. FindValue searches
 * all application resources, so once a swap has happened, each later lookup returns text in the
 * new language. Text fetched earlier does not change by itself.
 */
using System;
using System.Linq;
using System.Windows;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// 界面文字：按键值从当前语言的资源字典中取得，切换语言即替换该字典
    /// </summary>
    public static class TextManage
    {
        private const string LanguageFolder = "Resources/Language/";

        /// <summary>
        /// 当前语言（zh-CN, en-US, ko-KR）
        /// </summary>
        public static string Language { get; private set; }

        /// <summary>
        /// 取键值对应的文字，找不到时返回键值本身
        /// </summary>
        public static string FindValue(string key)
        {
            // A missing key, or a resource that is not a string, falls back to the key, so a gap
            // shows up on screen as the key name.
            return Application.Current.TryFindResource(key) as string ?? key;
        }

        /// <summary>
        /// 用 language 的资源字典替换当前语言的资源字典
        /// </summary>
        public static void SetLanguage(string language)
        {
            var dictionaries = Application.Current.Resources.MergedDictionaries;
            // The current language dictionary is found by its Source containing the folder path;
            // only the first match is removed.
            ResourceDictionary old = dictionaries.FirstOrDefault(d => d.Source != null && d.Source.OriginalString.Contains(LanguageFolder));
            // The new dictionary is added before the old one is removed, so no key is ever missing
            // in between. If the language file does not exist, setting Source throws here, which
            // leaves the old dictionary and Language as they were.
            dictionaries.Add(new ResourceDictionary { Source = new Uri("pack://application:,,,/" + LanguageFolder + language + ".xaml") });
            if (old != null)
            {
                dictionaries.Remove(old);
            }
            // Updated only after the swap has succeeded.
            Language = language;
        }
    }
}
