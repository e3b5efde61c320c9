/*
 * Runs a polling loop, meant for its own thread, that reconnects the shared call manager to the
 * engine. The reconnect happens whenever the onexcengine process is running but the call manager
 * is not connected. The loop checks every ten seconds until RequestStop is called.
 */
using System;
using System.Threading;
using calraLin.Utils;

namespace calraLin
{
    class EngineMonitorWorker
    {
        private CallManager m_callMgr;
        /// <summary>
        /// Volatile so the polling thread sees a stop request made from another thread; the loop
        /// only notices it after its current sleep ends, so stopping can take up to about fifteen
        /// seconds.
        /// </summary>
        private volatile Boolean _shouldStop;

        public EngineMonitorWorker()
        {
            m_callMgr = CallStateManager.GetInstance().GetCallManagerInstance();
        }       

        // This method will be called when the thread is started.
        public void DoWork()
        {
            while( !_shouldStop )
            {
                if (Utility.IsProcessRunning(@"onexcengine"))
                {
                    if (m_callMgr != null)
                    {
                        if (!m_callMgr.IsConnectedToOneXC())
                        {
                            // Waits five seconds before connecting, so a reconnect attempt comes
                            // at least five seconds after the disconnection is seen.
                            Thread.Sleep(5 * 1000); //5 secs
                            m_callMgr.ConnectToOneXC();
                        }                        
                    }                    
                }
                
                Thread.Sleep(10 * 1000); //10 secs
            }            
        }

        public void RequestStop()
        {
            _shouldStop = true;
        }
    }
}
