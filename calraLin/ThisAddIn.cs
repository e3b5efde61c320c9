using System;
using System.Diagnostics;
using System.Threading;
using calraLin.Utils;
using SparkManager;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace calraLin
{
    /// <summary>
    /// The add-in's start: Outlook calls ThisAddIn_Startup with its Application when it loads the
    /// add-in, and ThisAddIn_Shutdown when it closes.
    /// </summary>
    public class ThisAddIn : Logable
    {
        private Outlook.Application m_application;
        private InspectorExplorerMonitor m_inspectorExplorerMonitor;
        private EngineMonitorWorker m_engineMonitor;

        public void ThisAddIn_Startup(Outlook.Application application)
        {
            m_application = application;
            String dataPath = Utility.GetDataDirectoryPath();
            DebugLog.Start(dataPath, dataPath + "\\Backup");
            DebugLog.OI.Level = Config.LogLevel;
            DebugLog.API.Level = Config.LogLevel;
            APIInterface.InitializeLogging(DebugLog.LOG_COMPONENT_NAME, DebugLog.LOG_COMPONENT_NAME + Process.GetCurrentProcess().Id + "_",
                                           dataPath, dataPath + "\\Backup", OneXLogger.LEVEL.ERROR, new String[] { etSparkManagerLogCat.GENERAL.ToString() });
            LogMessage("ThisAddIn: started");

            CallManager callManager = CallStateManager.GetInstance().CallManager;
            OutlookInterface.Instance.Initialize(application);
            ContactManager.Instance.Initialize(application);
            callManager.Integration_Modified += new CallManager.IntegrationModifiedEvent(ContactManager.Instance.ContactManager_Integration_Modified);
            callManager.Connection_Closed += new CallManager.ConnectionClosedEvent(ContactManager.Instance.ContactManager_Connection_Closed);

            m_inspectorExplorerMonitor = new InspectorExplorerMonitor();
            m_inspectorExplorerMonitor.Initialize(application);

            try
            {
                UIInterface.Instance.Initialize();
            }
            catch (Exception exc)
            {
                // Where WPF cannot load (Mono), the add-in goes on without its windows.
                LogError("ThisAddIn: the user interface could not start: " + exc.Message);
            }

            // The engine link is made, and remade, by the monitor once the engine runs.
            m_engineMonitor = new EngineMonitorWorker();
            Thread engineMonitorThread = new Thread(new ThreadStart(m_engineMonitor.DoWork));
            engineMonitorThread.IsBackground = true;
            engineMonitorThread.Start();
        }

        public void ThisAddIn_Shutdown()
        {
            LogMessage("ThisAddIn: shutting down");
            m_engineMonitor.RequestStop();
            try
            {
                UIInterface.Instance.Terminate();
            }
            catch (Exception exc)
            {
                LogError("ThisAddIn: " + exc.Message);
            }
            // The link's close must not clear the index that ContactManager saves on its way out.
            CallManager callManager = CallStateManager.GetInstance().CallManager;
            callManager.Integration_Modified -= new CallManager.IntegrationModifiedEvent(ContactManager.Instance.ContactManager_Integration_Modified);
            callManager.Connection_Closed -= new CallManager.ConnectionClosedEvent(ContactManager.Instance.ContactManager_Connection_Closed);
            // Also ends ContactManager, which saves the contact index.
            CallStateManager.GetInstance().Terminate();
            OutlookInterface.Instance.Terminate();
            APIInterface.Stop();
            Config.Save();
            DebugLog.Stop();
            m_application = null;
        }
    }
}
