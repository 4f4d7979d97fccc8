/*
 * Tests Contact_ViewModel's static contact rules on a fresh ContactHashtable_Model each time.
 * Added contacts get default CallN names and the next private ID. Names must be unique, and IDs
 * only within a call type. The ID range is enforced. A delete frees the name and ID, and a refused
 * change keeps the old values registered. The RX group list's default-name slots are tested last.
 */
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels;
using Xunit;

namespace WRFrqTool.Tests
{
    public class ContactTests
    {
        /// <summary>
        /// The table comes from a new view model through ContactHashtableUpdate, so no test sees
        /// another's contacts.
        /// </summary>
        static ContactHashtable_Model Table()
        {
            Contact_ViewModel vm = new Contact_ViewModel();
            Contact_ViewModel.ContactHashtableUpdate(vm);
            return vm.ContactHashtable;
        }

        static Contact_Model Contact(string name, int type, string id)
        {
            return new Contact_Model { Name = name, Type = type, ID = id };
        }

        [Fact]
        public void Added_contacts_get_the_next_default_name_and_private_ID()
        {
            ContactHashtable_Model table = Table();
            // The first contact is added before the second is asked for, so the second sees Call1
            // and ID 1 taken and gets Call2 and 2.
            Contact_Model first = Contact_ViewModel.ContactNew(table);
            Assert.Equal(ContactHashtable_Model.Hashtable_OK, Contact_ViewModel.ContactADD(first, table));
            Contact_Model second = Contact_ViewModel.ContactNew(table);

            Assert.Equal("Call1", first.Name);
            Assert.Equal("1", first.ID);
            Assert.Equal("Call2", second.Name);
            Assert.Equal("2", second.ID);
        }

        [Fact]
        public void A_default_name_claims_its_own_slot_and_reports_it()
        {
            ContactHashtable_Model table = Table();

            // Call5 gives 4, one less than the number in the name; a name not of the CallN form
            // gives 0.
            Assert.Equal(4, Contact_ViewModel.ContactDefaultNameFlagADD("Call5", table));
            Assert.Equal(0, Contact_ViewModel.ContactDefaultNameFlagADD("Bob", table));
        }

        [Fact]
        public void Names_are_unique_and_IDs_unique_per_call_type()
        {
            ContactHashtable_Model table = Table();
            Contact_ViewModel.ContactADD(Contact("Bob", 0, "100"), table);

            // A repeated name is refused even though the call type differs.
            Assert.Equal(ContactHashtable_Model.Hashtable_NameRepeat, Contact_ViewModel.ContactADD(Contact("Bob", 1, "7"), table));
            Assert.Equal(ContactHashtable_Model.Hashtable_PrivateIDRepeat, Contact_ViewModel.ContactADD(Contact("Ann", 0, "100"), table));
            // ID 100 is taken for type 0 but accepted for type 1, because IDs are unique only
            // within a call type.
            Assert.Equal(ContactHashtable_Model.Hashtable_OK, Contact_ViewModel.ContactADD(Contact("Ann", 1, "100"), table));
        }

        [Fact]
        public void IDs_across_the_whole_range_fit_and_others_are_refused()
        {
            ContactHashtable_Model table = Table();

            // The maximum ID is accepted. One above it, zero and text with a letter are each
            // refused with Hashtable_Contact_Err.
            Assert.Equal(ContactHashtable_Model.Hashtable_OK, Contact_ViewModel.ContactADD(Contact("Top", 2, Radio_Constant.CAllID_MaxValue.ToString()), table));
            Assert.Equal(ContactHashtable_Model.Hashtable_Contact_Err, Contact_ViewModel.ContactADD(Contact("Over", 0, (Radio_Constant.CAllID_MaxValue + 1).ToString()), table));
            Assert.Equal(ContactHashtable_Model.Hashtable_Contact_Err, Contact_ViewModel.ContactADD(Contact("Zero", 0, "0"), table));
            Assert.Equal(ContactHashtable_Model.Hashtable_Contact_Err, Contact_ViewModel.ContactADD(Contact("Text", 0, "12a"), table));
        }

        [Fact]
        public void Delete_frees_the_name_slot_and_ID()
        {
            ContactHashtable_Model table = Table();
            Contact_Model bob = Contact("Bob", 0, "5");
            Contact_ViewModel.ContactADD(bob, table);

            Contact_ViewModel.ContactDelete(bob, table);

            // Bob is not a CallN name, so Call1 is still proposed. Re-adding Bob with ID 5 then
            // succeeds, which shows the delete freed both his name and his ID.
            Assert.Equal("Call1", Contact_ViewModel.ContactNew(table).Name);
            Assert.Equal(ContactHashtable_Model.Hashtable_OK, Contact_ViewModel.ContactADD(Contact("Bob", 0, "5"), table));
        }

        [Fact]
        public void A_refused_change_keeps_the_old_values_registered()
        {
            ContactHashtable_Model table = Table();
            Contact_Model bob = Contact("Bob", 0, "5");
            Contact_ViewModel.ContactADD(bob, table);
            Contact_ViewModel.ContactADD(Contact("Ann", 0, "6"), table);

            // The change is refused because Ann holds ID 6.
            Assert.Equal(ContactHashtable_Model.Hashtable_PrivateIDRepeat, Contact_ViewModel.ContactChange(bob, Contact("Bob", 0, "6"), table));
            // The two checks after the refusal find ID 5 and the name Bob still registered, so a
            // failed change rolls back.
            Assert.Equal(ContactHashtable_Model.Hashtable_PrivateIDRepeat, Contact_ViewModel.ContactADD(Contact("Cid", 0, "5"), table));
            Assert.Equal(ContactHashtable_Model.Hashtable_NameRepeat, Contact_ViewModel.ContactADD(Contact("Bob", 1, "9"), table));
        }

        [Fact]
        public void RX_group_default_names_are_numbered_and_freed_by_name()
        {
            RxGroupCallListHashtable_Model table = new RxGroupCallListHashtable_Model();
            string third = ChannelCommon._RxGroupCallListDefaultName + "3";

            // The number after the RX group default name is returned for 3, while 9 gives 0.
            Assert.Equal(3, RxGroupCallList_ViewModel.JudgeIsRxGroupCallListDefaultName(third));
            Assert.Equal(0, RxGroupCallList_ViewModel.JudgeIsRxGroupCallListDefaultName(ChannelCommon._RxGroupCallListDefaultName + "9"));
            // Claiming a slot returns 1 the first time and 0 once it is taken; freeing returns 1,
            // then 0 when the slot is already free.
            Assert.Equal(1, RxGroupCallList_ViewModel.RxGroupCallListDefaultNameFlagADD(third, table));
            Assert.Equal(0, RxGroupCallList_ViewModel.RxGroupCallListDefaultNameFlagADD(third, table));
            Assert.Equal(1, RxGroupCallList_ViewModel.RxGroupCallListDefaultNameFlagDelete(third, table));
            Assert.Equal(0, RxGroupCallList_ViewModel.RxGroupCallListDefaultNameFlagDelete(third, table));
        }
    }
}
