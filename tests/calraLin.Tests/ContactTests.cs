/*
 * Tests ContactManager's contact index and the add-in's call and menu buttons against the shared
 * fixture. Each test class instance first waits for the engine link and one round trip.
 * ContactManager.Instance is a single index shared by all tests in the collection, so tests that
 * need known contents clear it and add only the folders they choose. Event counters are attached
 * inside try blocks and detached in finally, so later tests see no stale handlers. One test reads
 * a private timer of OutlookInterface through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using calraLin.Utils;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using SparkManager;
using Xunit;

namespace calraLin.Tests
{
    [Collection("AddIn")]
    public class ContactTests
    {
        private readonly AddInFixture m_addIn;
        private readonly ContactManager m_contacts = ContactManager.Instance;

        public ContactTests(AddInFixture addIn)
        {
            m_addIn = addIn;
            AddInFixture.WaitConnected();
        }

        private MAPIFolder NewFolder()
        {
            // Each folder is a uniquely named subfolder of the fixture's contacts folder. It is
            // never removed, so later tests see it in the tree.
            return m_addIn.Contacts.Folders.Add("Folder" + Guid.NewGuid().ToString("N"), OlItemType.olContactItem);
        }

        private string StoreFile
        {
            get { return Path.Combine(Utility.GetDataDirectoryPath(), "OutlookContactStore.xml"); }
        }

        [Fact]
        public void AddFolderIndexesTheTreeAndFollowsOutlookChanges()
        {
            MAPIFolder team = NewFolder();
            AddInFixture.AddContact(team, "Dan", "Sub", "+1 555 0130", null);
            m_contacts.ClearContacts();
            m_contacts.AddFolder(m_addIn.Contacts);
            m_contacts.AddFolder(team);
            // Dan was stored as "+1 555 0130", so the test expects lookups to ignore the country
            // code and the separators.
            Assert.Equal("Dan Sub", m_contacts.FindContact("5550130").Single().FullName);
            Assert.Equal("Bob Tester", m_contacts.FindContact("5550110").Single().FullName);

            // Eve is added after indexing and is expected to be found without a rebuild, and so is
            // the number changed on her next.
            ContactItem eve = AddInFixture.AddContact(team, "Eve", "New", "555 0140", null);
            Assert.Equal("Eve New", m_contacts.FindContact("5550140").Single().FullName);
            eve.BusinessTelephoneNumber = "555 0150";
            eve.Save();
            Assert.Equal("Eve New", m_contacts.FindContact("5550150").Single().FullName);

            int started = 0;
            OutlookInterface.ContactIndexingStartedEvent onStarted = () => started++;
            OutlookInterface.Instance.ContactIndexingStarted += onStarted;
            try
            {
                eve.Delete();
                // A delete is expected to start exactly one indexing run.
                Assert.Equal(1, started);
            }
            finally
            {
                OutlookInterface.Instance.ContactIndexingStarted -= onStarted;
            }
        }

        [Fact]
        public void ReIndexScheduleFollowsTheLastIndexAndItsDuration()
        {
            Config.ReIndexDuration = 3;
            // With a duration of 3 days, a last index 4 days back is due and one 2 days back is
            // not.
            Config.LastIndex = DateTime.Now.AddDays(-4);
            Assert.True(m_contacts.VerifyReIndexSchedule());
            Config.LastIndex = DateTime.Now.AddDays(-2);
            Assert.False(m_contacts.VerifyReIndexSchedule());
            m_contacts.StartReIndexTimer();
            // The timer is read from the private field m_indexTimer by name, so renaming that
            // field breaks this test.
            System.Timers.Timer timer = (System.Timers.Timer)typeof(OutlookInterface).GetField("m_indexTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(OutlookInterface.Instance);
            // Three days in milliseconds: 3 × 24 × 3600 × 1000 = 259,200,000.
            Assert.Equal(3 * 24 * 3600 * 1000.0, timer.Interval);
            Assert.True(timer.Enabled);
        }

        [Fact]
        public void IndexIsSavedOnShutdownLoadedOnStartAndRebuiltWhenCorrupt()
        {
            File.Delete(StoreFile);
            m_contacts.ClearContacts();
            m_contacts.AddFolder(m_addIn.Contacts);
            // Terminate is expected to write the store file. Initialize then leaves an empty
            // index, so Bob is found only after LoadContacts reads the file back.
            m_contacts.Terminate();
            Assert.True(File.Exists(StoreFile));
            m_contacts.Initialize(m_addIn.App);
            Assert.Empty(m_contacts.FindContact("5550110"));
            Assert.True(m_contacts.LoadContacts());
            Assert.Equal("Bob Tester", m_contacts.FindContact("5550110").Single().FullName);

            m_contacts.ContactManager_Connection_Closed();
            File.WriteAllText(StoreFile, "not an index");
            // LastIndex is set to now, so the re-index schedule is not due and a rebuild has to
            // come from the unreadable file.
            Config.LastIndex = DateTime.Now;
            int started = 0;
            OutlookInterface.ContactIndexingStartedEvent onStarted = () => started++;
            OutlookInterface.Instance.ContactIndexingStarted += onStarted;
            try
            {
                m_contacts.ContactManager_Integration_Modified();
                Assert.False(File.Exists(StoreFile));
                Assert.Equal(1, started);
            }
            finally
            {
                OutlookInterface.Instance.ContactIndexingStarted -= onStarted;
            }
        }

        [Fact]
        public void EachRebuildTellsItsCompletionOnce()
        {
            int done = 0;
            ContactManager.IndexingCompleteEventHandler onDone = () => done++;
            m_contacts.IndexCompleteEvent += onDone;
            try
            {
                for (int run = 0; run < 2; run++)
                {
                    // The counter is reset each run, and the pause after the first completion lets
                    // a duplicate arrive before exactly one is asserted.
                    done = 0;
                    Assert.True(m_contacts.IndexContacts());
                    Assert.True(AddInFixture.WaitFor(() => done > 0));
                    Thread.Sleep(200);
                    Assert.Equal(1, done);
                }
            }
            finally
            {
                m_contacts.IndexCompleteEvent -= onDone;
            }
        }

        [Fact]
        public void EntriesWithTheSameNumberAndContactAreOneKey()
        {
            // The numbers differ only in formatting and the entries only in their third argument,
            // yet the set keeps one element. So Equals and GetHashCode must ignore both
            // differences.
            Assert.Single(new HashSet<ContactEntry> { new ContactEntry("+1 555 0100", "E1", "S1"), new ContactEntry("15550100", "E1", "S2") });
        }

        [Fact]
        public void FindContactGivesTheBestRankFirstOncePerContact()
        {
            MAPIFolder folder = NewFolder();
            AddInFixture.AddContact(folder, "Xena", "Near", "+1 555 123 4567", "555 123 4567");
            AddInFixture.AddContact(folder, "Yuri", "Far", "+44 20 7946 4567", null);
            m_contacts.ClearContacts();
            m_contacts.AddFolder(folder);
            // Xena has this number twice but must appear once. Yuri shares only the last digits
            // and must rank below her. A bare "567" must match no one.
            var found = m_contacts.FindContact("+1 (555) 123-4567");
            Assert.Equal(new[] { "Xena Near", "Yuri Far" }, found.Select(c => c.FullName));
            Assert.True(found[0].Rank > found[1].Rank);
            Assert.Empty(m_contacts.FindContact("567"));
        }

        [Fact]
        public void CallButtonsFollowTheSelectionAndTheFolder()
        {
            ExplorerClass explorer = m_addIn.Explorer;
            explorer.Activate();
            // Outlook collections start at index 1, so Items[1] below is the first contact.
            CommandBarButton call = (CommandBarButton)explorer.CommandBars.FindControl(Type.Missing, Type.Missing, "GaldeviaCall", Type.Missing);
            MAPIFolder journal = m_addIn.App.Session.GetDefaultFolder(OlDefaultFolders.olFolderJournal);
            JournalItem linked = (JournalItem)journal.Items.Add(OlItemType.olJournalItem);
            linked.Links.Add(m_addIn.Contacts.Items[1]);
            linked.Save();
            JournalItem unlinked = (JournalItem)journal.Items.Add(OlItemType.olJournalItem);
            unlinked.Save();

            // The button is enabled for a selected contact or a journal item linked to one. It is
            // disabled for no selection, for an unlinked journal item and for the Deleted Items
            // folder.
            explorer.CurrentFolder = m_addIn.Contacts;
            explorer.SelectItems(m_addIn.Contacts.Items[1]);
            Assert.True(call.Enabled);
            explorer.SelectItems();
            Assert.False(call.Enabled);
            explorer.CurrentFolder = journal;
            explorer.SelectItems(linked);
            Assert.True(call.Enabled);
            explorer.SelectItems(unlinked);
            Assert.False(call.Enabled);
            explorer.CurrentFolder = m_addIn.App.Session.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
            Assert.False(call.Enabled);

            // Inspectors follow the same rule. For the contact's inspector the test checks only
            // that the button exists.
            linked.Display();
            Assert.True(((CommandBarButton)linked.GetInspector.CommandBars.FindControl(Type.Missing, Type.Missing, "GaldeviaCall", Type.Missing)).Enabled);
            unlinked.Display();
            Assert.False(((CommandBarButton)unlinked.GetInspector.CommandBars.FindControl(Type.Missing, Type.Missing, "GaldeviaCall", Type.Missing)).Enabled);
            ((ContactItem)m_addIn.Contacts.Items[1]).Display();
            Assert.NotNull(((ContactItem)m_addIn.Contacts.Items[1]).GetInspector.CommandBars.FindControl(Type.Missing, Type.Missing, "GaldeviaCall", Type.Missing));
            // The fixture is shared, so the explorer is returned to the contacts folder and made
            // active again for later tests.
            explorer.CurrentFolder = m_addIn.Contacts;
            explorer.Activate();
        }

        /// <summary>
        /// Every explorer's About button gets the click. Under Mono the about window cannot load
        /// WPF, so each explorer that acts on the click logs one error.
        /// </summary>
        [Fact]
        public void MenuButtonsActOnlyInTheActiveExplorer()
        {
            ExplorerClass other = (ExplorerClass)m_addIn.App.Explorers.Add(m_addIn.Contacts, OlFolderDisplayMode.olFolderDisplayNormal);
            other.Display();
            m_addIn.Explorer.Activate();
            string dir = Path.Combine(Path.GetTempPath(), "oilog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Logging goes to a fresh temp folder, so the log file holds only the lines from this
            // click.
            DebugLog.Start(dir, Path.Combine(dir, "Backup"));
            try
            {
                m_addIn.Explorer.CommandBars.FindControl(Type.Missing, Type.Missing, "GaldeviaAbout", Type.Missing).Execute();
            }
            finally
            {
                DebugLog.Stop();
                other.Close();
            }
            // Exactly one such line shows that, of the two explorers, only the active one acted on
            // the click.
            Assert.Single(File.ReadAllLines(Path.Combine(dir, "OutlookIntegratorLog.txt")), l => l.Contains("[ERROR] AVExplorerWrapper:"));
        }
    }
}
