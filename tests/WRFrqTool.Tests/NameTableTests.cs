/*
 * Checks name bookkeeping for scan lists and zones. The scan-list table from ScanList_ViewModel
 * rejects empty names and names that differ only in case, and default names such as ScanList2 are
 * flagged in a slot chosen by their digit. Zone default names are tracked in a
 * RadioZoneHashtable_Model, where a repeated add or delete returns 1.
 */
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels;
using Xunit;

namespace WRFrqTool.Tests
{
    public class NameTableTests
    {
        [Fact]
        public void Scan_list_names_repeat_ignoring_case_and_default_names_count_in_their_digit_slot()
        {
            RadioScanListHashtable_Model table = new ScanList_ViewModel().ScanListHashtable;

            Assert.Equal(RadioScanListHashtable_Model.Hashtable_OK, table.Add("ScanList2", 0));
            // The same name in a different case is reported as a repeat, so the key lookup ignores
            // case.
            Assert.Equal(RadioScanListHashtable_Model.Hashtable_NameRepeat, table.Add("SCANLIST2", 1));
            Assert.Equal(RadioScanListHashtable_Model.Hashtable_EmptyNull, table.Add("", 1));

            Assert.Equal(1, ScanList_ViewModel.JudgeIsScanListDefaultName("ScanList2"));
            Assert.Equal(0, ScanList_ViewModel.JudgeIsScanListDefaultName("North"));
            // The digit in ScanList2 picks slot 2 of ScanListName_Default, and deleting with the
            // lowercase name clears the same slot.
            ScanList_ViewModel.ScanListDefaultNameFlagADD("ScanList2", table);
            Assert.Equal(1, table.ScanListName_Default[2]);
            ScanList_ViewModel.ScanListDefaultNameFlagDelete("scanlist2", table);
            Assert.Equal(0, table.ScanListName_Default[2]);

            table.Remove("scanlist2");
            Assert.False(table.ContainsKey("ScanList2"));
        }

        [Fact]
        public void A_zone_default_name_is_recorded_once_and_deleted_once()
        {
            RadioZoneHashtable_Model table = new RadioZoneHashtable_Model();

            Assert.Equal(1, Zone_ViewModel.JudgeIsZoneDefaultName("ZONE33333-1"));
            Assert.Equal(0, Zone_ViewModel.ZoneDefaultNameFlagADD("ZONE33333-1", table));
            // A second add of the same default name returns 1 instead of 0, and so does a second
            // delete.
            Assert.Equal(1, Zone_ViewModel.ZoneDefaultNameFlagADD("ZONE33333-1", table));
            Assert.Equal(0, Zone_ViewModel.ZoneDefaultNameFlagDelete("ZONE33333-1", table));
            Assert.Equal(1, Zone_ViewModel.ZoneDefaultNameFlagDelete("ZONE33333-1", table));
        }
    }
}
