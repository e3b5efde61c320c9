/*
 * Tests start-up, shutdown and reconnection of the add-in apart from the shared fixture.
 * AddInDomain loads a fresh add-in in an AppDomain of its own, so static state such as the
 * CallStateManager and ContactManager instances starts anew. The test drives that add-in through a
 * remoting proxy. Most tests start their own onexcengine process on a free port and shut each
 * add-in down in a finally block. One test instead runs the OutlookHost program under mono with a
 * private config home and then checks the log files that program writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using calraLin.Utils;
using Microsoft.Office.Interop.Outlook;
using SparkManager;
using Xunit;

namespace calraLin.Tests
{
    /// <summary>
    /// An add-in in an AppDomain of its own, as in a new Outlook process, on a store filled the
    /// same way each time.
    /// </summary>
    public class AddInDomain : MarshalByRefObject
    {
        private ApplicationClass m_app;
        private readonly ThisAddIn m_addIn = new ThisAddIn();

        /// <summary>
        /// The counter lives in the add-in's domain and is read through the proxy, so the test sees
        /// each CallIncoming raised there.
        /// </summary>
        public int IncomingCalls;

        public static AddInDomain Start(int port)
        {
            // The new domain copies the current setup, so it resolves the same assemblies and base
            // directory. Because XDG_CONFIG_HOME is process-wide, it also shares the fixture's
            // data folder and saved index.
            AppDomain domain = AppDomain.CreateDomain("AddIn" + Guid.NewGuid().ToString("N"), null, AppDomain.CurrentDomain.SetupInformation);
            // AddInDomain derives from MarshalByRefObject, so the instance is created inside the
            // new domain and a proxy comes back. Startup and every later call run over there.
            AddInDomain addIn = (AddInDomain)domain.CreateInstanceAndUnwrap(typeof(AddInDomain).Assembly.FullName, typeof(AddInDomain).FullName);
            addIn.Startup(port);
            return addIn;
        }

        public void Startup(int port)
        {
            m_app = new ApplicationClass();
            // Only Bob Tester is stored, so a match on his number has a single answer for Match's
            // SingleOrDefault.
            AddInFixture.AddContact(m_app.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts), "Bob", "Tester", "+1 555 0110", null);
            APIInterface.Port = port;
            m_addIn.ThisAddIn_Startup(m_app);
            CallStateManager.GetInstance().CallIncoming += (s, a) => IncomingCalls++;
        }

        public void WaitConnected()
        {
            AddInFixture.WaitConnected();
        }

        /// <summary>
        /// A late attempt, as APIInterface's retry timer makes it.
        /// </summary>
        public bool ConnectAgain()
        {
            // The test expects true while the link is already up, and then checks that the engine
            // never saw a second client.
            return APIInterface.ConnectAPIManager();
        }

        public void IndexContacts()
        {
            ContactManager.Instance.AddFolder(m_app.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts));
        }

        public string Match(string number)
        {
            // SingleOrDefault gives null when nothing matches and throws when more than one
            // contact is found.
            return ContactManager.Instance.FindContact(number).Select(c => c.FullName).SingleOrDefault();
        }

        /// <summary>
        /// Returns once the engine link's close has been handled (2 s at most).
        /// </summary>
        public void Shutdown()
        {
            bool closed = false;
            // The handler is attached before shutdown so that a close raised during
            // ThisAddIn_Shutdown is counted. The result of WaitFor is ignored, so after 2 s
            // Shutdown simply returns.
            CallStateManager.GetInstance().CallManager.Connection_Closed += () => closed = true;
            m_addIn.ThisAddIn_Shutdown();
            AddInFixture.WaitFor(() => closed, 2000);
        }
    }

    public class AddInTests
    {
        [Fact]
        public void StartsAndShutsDownThroughTheHostWritingItsLogs()
        {
            // Each run gets a fresh home, so the host's config, registry and logs start from only
            // the config file written next.
            string home = Path.Combine(Path.GetTempPath(), "host" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "calraLin"));
            File.WriteAllText(Path.Combine(home, "calraLin", "OutlookIntegratorConfig.xml"), "<Config><Param name=\"LogLevel\" value=\"1\" /></Config>");
            string dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/OutlookHost/"));
            ProcessStartInfo start = new ProcessStartInfo("mono", dir + "bin/Debug/net48/OutlookHost.exe " + dir + "contacts.txt") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
            // With echo as the help viewer, clicking help prints the help file's path, and the
            // assertion on the .chm path below looks for that path.
            start.EnvironmentVariables["MONO_HELP_VIEWER"] = "echo";
            string output;
            using (Process host = Process.Start(start))
            {
                host.StandardInput.WriteLine("click help");
                host.StandardInput.WriteLine("quit");
                // Both streams are read to their end, which comes once the host has exited after
                // quit.
                output = host.StandardOutput.ReadToEnd() + host.StandardError.ReadToEnd();
                host.WaitForExit();
            }
            Assert.Contains("Outlook stand-in closed.", output);
            string help = dir + "bin/Debug/net48/IntegratorforOutlook.chm";
            Assert.Contains(help, output);
            Assert.True(File.Exists(help));
            // The logs are found under home/calraLin because XDG_CONFIG_HOME pointed the add-in's
            // data folder there.
            string log = File.ReadAllText(Path.Combine(home, "calraLin", "OutlookIntegratorLog.txt"));
            Assert.Contains("ThisAddIn: started", log);
            Assert.Contains("ThisAddIn: shutting down", log);
            Assert.True(File.Exists(Path.Combine(home, "calraLin", "OutlookIntegratorAPILog.txt")));
        }

        [Fact]
        public void ShutdownWithTheLinkUpKeepsTheIndexForTheNextStart()
        {
            string data = Utility.GetDataDirectoryPath();
            // With no saved index at the start, the store file present at the second start is the
            // one the first add-in wrote.
            File.Delete(Path.Combine(data, "OutlookContactStore.xml"));
            using (Engine engine = new Engine(AddInFixture.FreePort()))
            {
                AddInDomain first = AddInDomain.Start(engine.Port);
                first.WaitConnected();
                first.IndexContacts();
                // The first add-in indexes and then shuts down while its link is still up.
                first.Shutdown();
                AddInDomain next = AddInDomain.Start(engine.Port);
                try
                {
                    next.WaitConnected();
                    // "5550110" is Bob's "+1 555 0110" without its country code or spaces.
                    Assert.Equal("Bob Tester", next.Match("5550110"));
                }
                finally
                {
                    next.Shutdown();
                }
            }
        }

        [Fact]
        public void ShutdownSavesTheSettingsStoredWhileRunning()
        {
            // With no index to load, the start re-indexes and stores the time in LastIndex.
            File.Delete(Path.Combine(Utility.GetDataDirectoryPath(), "OutlookContactStore.xml"));
            string file = Path.Combine(Utility.GetDataDirectoryPath(), "OutlookIntegratorConfig.xml");
            // With the config file deleted, any LastIndex found afterwards was written during this
            // run.
            File.Delete(file);
            using (Engine engine = new Engine(AddInFixture.FreePort()))
            {
                AddInDomain addIn = AddInDomain.Start(engine.Port);
                addIn.WaitConnected();
                addIn.Shutdown();
            }
            // The engine is already gone at this point, so the value must have been put on disk
            // during Shutdown.
            ConfigFile settings = new ConfigFile(file);
            settings.Load();
            Assert.NotNull(settings.GetValue("LastIndex"));
        }

        [Fact]
        public void StartedBeforeTheEngineMakesOneLinkAndHandlesEachCallOnce()
        {
            int port = AddInFixture.FreePort();
            // Nothing listens on the port yet, so the add-in starts with no engine and has to
            // connect later.
            AddInDomain addIn = AddInDomain.Start(port);
            try
            {
                using (Engine engine = new Engine(port))
                {
                    addIn.WaitConnected();
                    Assert.True(addIn.ConnectAgain());
                    // The engine broadcasts an INCOMING session event to every connected client,
                    // so a second link would deliver the call twice.
                    engine.Type("call 5550110 Bob");
                    Assert.True(AddInFixture.WaitFor(() => addIn.IncomingCalls > 0));
                    // The pause gives a duplicate event time to arrive before the count is
                    // checked.
                    System.Threading.Thread.Sleep(500);
                    Assert.Equal(1, addIn.IncomingCalls);
                    // The engine numbers clients from 1 and prints "client N connected", so no
                    // "client 2" means only one connection was ever made.
                    Assert.DoesNotContain("client 2", engine.Output);
                }
            }
            finally
            {
                addIn.Shutdown();
            }
        }
    }
}
