/*
 * Tests XmlAppDataService on a temporary copy of the shipped Config/AppConfig.xml. An edited entry
 * survives a reload and leaves the other entries as they were. Unknown IDs are refused, and so is
 * a save into a deleted folder. Nothing is read or edited before a file is loaded. The service is
 * static, so every test first loads its own file or closes the one loaded.
 */
using System;
using System.IO;
using WRFrqTool_WpfApp.DataService;
using WRFrqTool_WpfApp.Models;
using Xunit;

namespace WRFrqTool.Tests
{
    public class AppConfigTests
    {
        [Fact]
        public void The_app_config_keeps_an_edited_port_and_baud_rate()
        {
            // The copy gets a GUID name, so the shipped config is never modified and parallel runs
            // do not collide.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "AppConfig.xml"), path);
            XmlAppDataService.LoadXml(path);
            ConfigItem item = new ConfigItem();
            Assert.True(XmlAppDataService.ReadElementInfo("ComSelect", item));
            // The shipped file is expected to hold 115200 as the ComSelect entry's append text,
            // which is the baud-rate value this test later edits.
            Assert.Equal("115200", item.AppendText);

            item.Text = "COM7";
            item.AppendText = "9600";
            XmlAppDataService.EditElementInfo("ComSelect", item);
            // Reloading from disk makes the assertions below read what EditElementInfo saved,
            // rather than what is only held in memory.
            XmlAppDataService.LoadXml(path);
            ConfigItem read = new ConfigItem();
            XmlAppDataService.ReadElementInfo("ComSelect", read);
            ConfigItem programMode = new ConfigItem();
            XmlAppDataService.ReadElementInfo("ProgramMode", programMode);

            Assert.Equal("COM7", read.Text);
            Assert.Equal("9600", read.AppendText);
            // ProgramMode is read back to show that an edit of ComSelect leaves the other entries
            // unchanged.
            Assert.Equal("0", programMode.Text);
            File.Delete(path);
        }

        [Fact]
        public void An_edit_that_finds_no_entry_or_cannot_be_saved_returns_false()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string path = Path.Combine(dir, "AppConfig.xml");
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "AppConfig.xml"), path);
            XmlAppDataService.LoadXml(path);
            Assert.False(XmlAppDataService.ReadElementInfo("NoSuchID", new ConfigItem()));
            Assert.False(XmlAppDataService.EditElementInfo("NoSuchID", new ConfigItem()));

            ConfigItem item = new ConfigItem();
            XmlAppDataService.ReadElementInfo("ComSelect", item);
            // Deleting the folder makes the save fail while the entry itself still exists, so the
            // false below comes from the save and not from the lookup.
            Directory.Delete(dir, true);
            Assert.False(XmlAppDataService.EditElementInfo("ComSelect", item));
        }

        [Fact]
        public void Nothing_is_read_or_edited_before_a_config_is_loaded()
        {
            // Closing first drops any document loaded by another test, since the service's loaded
            // file is static state.
            XmlAppDataService.CloseXml();

            Assert.False(XmlAppDataService.ReadElementInfo("Language", new ConfigItem()));
            Assert.False(XmlAppDataService.EditElementInfo("Language", new ConfigItem()));
        }
    }
}
