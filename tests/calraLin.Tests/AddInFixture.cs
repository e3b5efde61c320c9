/*
 * Sets up the shared test environment for the add-in. A module initializer points XDG_CONFIG_HOME
 * at a data folder under the test output directory before any test code runs. Engine runs the
 * onexcengine program as a child process on a given port, feeds it command lines and gathers what
 * it prints. AddInFixture picks a free port and starts the engine on it, then fills the Outlook
 * contacts folder, opens an explorer and starts the add-in, and waits until the link is up. xUnit
 * builds one AddInFixture for every class in the "AddIn" collection and disposes it once at the
 * end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Office.Interop.Outlook;
using SparkManager;
using Xunit;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The compiler recognises this attribute by its full name, so declaring it here lets
    /// [ModuleInitializer] be used on a framework that does not ship it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace calraLin.Tests
{
    static class DataFolder
    {
        /// <summary>
        /// The add-in keeps its settings, index and logs under Mono's ApplicationData folder: the
        /// tests point it at a folder of their own before any of them runs.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Use()
        {
            // An environment variable is process-wide, so add-ins started later in other
            // AppDomains use this same data folder too. Files there outlast a run, which is why
            // tests that need a clean start delete them first.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
        }
    }

    /// <summary>
    /// The engine stand-in as a child process: typed commands in, printed messages out.
    /// </summary>
    public class Engine : IDisposable
    {
        /// <summary>
        /// The path climbs five folders from the test output directory and needs the engine's Debug
        /// build for net10.0 to exist there, or Process.Start fails.
        /// </summary>
        public static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/onexcengine/bin/Debug/net10.0/onexcengine");
        private readonly Process m_process;
        private readonly StringBuilder m_output = new StringBuilder();
        public readonly int Port;

        public Engine(int port)
        {
            Port = port;
            // Standard input is redirected so that Type can feed commands. Standard output is
            // redirected so that Output can be searched.
            m_process = new Process { StartInfo = new ProcessStartInfo(Exe, port.ToString()) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true } };
            // Lines arrive on another thread, so both the append here and the read in Output take
            // the lock on m_output. At end of stream e.Data is null, which adds only an empty
            // line.
            m_process.OutputDataReceived += (s, e) => { lock (m_output) m_output.AppendLine(e.Data); };
            m_process.Start();
            m_process.BeginOutputReadLine();
            // The engine prints this line only after its listener has started, so the port accepts
            // connections once the constructor returns. After 10 seconds the assertion fails
            // instead.
            Assert.True(AddInFixture.WaitFor(() => Output.Contains("engine stand-in on")));
        }

        public string Output
        {
            get { lock (m_output) return m_output.ToString(); }
        }

        public void Type(string command)
        {
            m_process.StandardInput.WriteLine(command);
        }

        public void Dispose()
        {
            // The engine keeps serving after its standard input closes, so it has to be killed.
            // WaitForExit makes Dispose return only once the process has ended.
            m_process.Kill();
            m_process.WaitForExit();
        }
    }

    /// <summary>
    /// One add-in for all tests, started as Outlook starts it, with the engine stand-in running and
    /// three contacts in the Outlook stand-in.
    /// </summary>
    public class AddInFixture : IDisposable
    {
        public readonly ApplicationClass App = new ApplicationClass();
        public readonly ThisAddIn AddIn = new ThisAddIn();
        public readonly MAPIFolder Contacts;
        public readonly ExplorerClass Explorer;
        public Engine Engine;

        public AddInFixture()
        {
            // The port is set before ThisAddIn_Startup, so the add-in is pointed at this fixture's
            // engine from its first attempt.
            APIInterface.Port = FreePort();
            Engine = new Engine(APIInterface.Port);

            Contacts = App.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            AddContact(Contacts, "Ann", "Example", "+1 555 0100", "555 0101");
            AddContact(Contacts, "Bob", "Tester", "+1 555 0110", null);
            AddContact(Contacts, "Carla", "Placeholder", "+44 20 555 0100", null);
            // Tests later look up the add-in's buttons on this explorer's command bars by their
            // tags.
            Explorer = (ExplorerClass)App.Explorers.Add(Contacts, OlFolderDisplayMode.olFolderDisplayNormal);
            Explorer.Display();

            AddIn.ThisAddIn_Startup(App);
            // Both conditions must hold within 30 seconds. Otherwise the fixture fails, and every
            // test in the collection fails with it.
            Assert.True(WaitFor(() => APIInterface.Connected && calraLin.Utils.Config.UserEnableOutlook, 30000));
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused loopback port. The port is read and then
            // released so that the engine can bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static ContactItem AddContact(MAPIFolder folder, string first, string last, string business, string mobile)
        {
            ContactItem contact = (ContactItem)folder.Items.Add(OlItemType.olContactItem);
            contact.FirstName = first;
            contact.LastName = last;
            // FullName is set explicitly to "first last", because tests compare found contacts
            // against exactly that string.
            contact.FullName = first + " " + last;
            contact.BusinessTelephoneNumber = business;
            contact.MobileTelephoneNumber = mobile;
            contact.Save();
            return contact;
        }

        /// <summary>
        /// Waits for the link, then for one round trip, so that what the engine answered after
        /// registering (settings, index reload) has been handled.
        /// </summary>
        public static void WaitConnected()
        {
            Assert.True(WaitFor(() => APIInterface.Connected, 30000));
            Thread.Sleep(200);
            // A null result fails the test here, so a round trip that did not complete is reported
            // at this point.
            Assert.NotNull(CallStateManager.GetInstance().ConvertNumber("1"));
        }

        /// <summary>
        /// Polls every 50 ms and gives false once more than timeoutMs has passed. The condition is
        /// always checked first, so one that already holds gives true at once, even with a zero
        /// timeout.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        public void Dispose()
        {
            // The add-in is shut down while its engine still runs, and only then is the engine
            // process killed.
            AddIn.ThisAddIn_Shutdown();
            Engine.Dispose();
        }
    }

    /// <summary>
    /// Each class marked [Collection("AddIn")] receives this single fixture in its constructor.
    /// xUnit also runs those classes one after another, never in parallel.
    /// </summary>
    [CollectionDefinition("AddIn")]
    public class AddInCollection : ICollectionFixture<AddInFixture>
    {
    }
}
