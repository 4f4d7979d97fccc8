/*
 * Checks, by reading the XAML as text, that each settings page binds only to public properties of
 * the model types it edits. The page file is read from the source tree, every binding path is
 * pulled out with a regex, and one of the given types must have a property by that name.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
using Xunit;

namespace WRFrqTool.Tests
{
    public class SettingsPagesTests
    {
        /// <summary>
        /// Five folders up from the test's base directory, then into the app's source folder.
        /// </summary>
        static readonly string Source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/WRFrqTool_WpfApp"));

        /// <summary>
        /// Each page's bindings name members of the models it edits (the pages cannot load here,
        /// and WPF drops a binding to a missing member silently).
        /// </summary>
        [Theory]
        [InlineData("UserControl_Settings_Page.xaml", typeof(GeneralSettings_Model))]
        [InlineData("UserControl_RadioInfo.xaml", typeof(Radio_BasicInfo_Model))]
        [InlineData("UserControl_ToneAndLED.xaml", typeof(TONEANDLED_Model))]
        [InlineData("Resources/MyUserControl/UserControl_RadioMenuItems.xaml", typeof(RadioMenuItems_Model))]
        [InlineData("UserControl_Button.xaml", typeof(Button_Model), typeof(INSTANTCALLITEM_Model))]
        public void A_page_binds_its_controls_to_members_of_its_models(string page, params Type[] models)
        {
            string xaml = File.ReadAllText(Path.Combine(Source, page));
            // Group 1 is a DataContext. prefix, group 2 the first word of the path, and "ancestor"
            // is set when RelativeSource comes before the closing brace; for "{Binding
            // DataContext.Volume, RelativeSource=...}" the member is Volume.
            MatchCollection bindings = Regex.Matches(xaml, @"\{Binding (DataContext\.)?(\w+)(?<ancestor>[^}]*RelativeSource)?");
            Assert.NotEmpty(bindings);
            foreach (Match binding in bindings)
            {
                if (binding.Groups["ancestor"].Success && !binding.Groups[1].Success)
                    continue; // a member of the page itself
                string member = binding.Groups[2].Value;
                // GetProperty matches public properties by exact name.
                Assert.True(models.Any(m => m.GetProperty(member) != null), page + ": " + member);
            }
        }
    }
}
