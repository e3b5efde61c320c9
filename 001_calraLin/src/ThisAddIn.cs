using System;
using calraLin.Utils;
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

        public void ThisAddIn_Startup(Outlook.Application application)
        {
            m_application = application;
            String dataPath = Utility.GetDataDirectoryPath();
            DebugLog.Start(dataPath, dataPath + "\\Backup");
            LogMessage("ThisAddIn: started");
        }

        public void ThisAddIn_Shutdown()
        {
            LogMessage("ThisAddIn: shutting down");
            DebugLog.Stop();
            m_application = null;
        }
    }
}
