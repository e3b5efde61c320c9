using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using calraLin.API;

namespace SparkManager
{
    /// <summary>
    /// The message layer over CommunicationManager: messages go out as their Serialize XML, and
    /// each received document becomes the calraLin.API class named by its root element.
    /// </summary>
    public class APIManager : calraLin.CommunicationManager
    {
        public class ReceivedEventArgs : EventArgs
        {
            public readonly BaseMessage msg;
            public ReceivedEventArgs(BaseMessage msg)
            {
                this.msg = msg;
            }
        }
        public delegate void ReceivedEventManager(object sender, ReceivedEventArgs e);
        public event ReceivedEventManager ReceivedEvent;
        public delegate void ClosedEventManager(object sender);
        public event ClosedEventManager SocketClosedEvent;
        private readonly object m_connectLock = new object();

        public APIManager()
        {
            MsgReceivedEvent += new MsgReceivedEventManager(OnXMLReceived);
        }

        /// <summary>
        /// Opens the link and sends the registration; false when the link could not be made. One
        /// link at a time: true at once while one is open.
        /// </summary>
        public bool Connect(int port, string address, RegisterApplicationRequest registerRequest)
        {
            lock (m_connectLock)
            {
                if (IsConnected())
                {
                    return true;
                }
                return Open(port, address, registerRequest);
            }
        }

        private bool Open(int port, string address, RegisterApplicationRequest registerRequest)
        {
            try
            {
                IPAddress ip;
                if (!IPAddress.TryParse(address, out ip))
                {
                    ip = Array.Find(Dns.GetHostAddresses(address), a => a.AddressFamily == AddressFamily.InterNetwork);
                }
                if (ip == null || !base.Connect(new IPEndPoint(ip, port)))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogError("APIManager.Connect: " + ex.Message);
                return false;
            }
            if (registerRequest != null)
            {
                SendXML(registerRequest);
            }
            return true;
        }

        public new bool IsConnected()
        {
            return base.IsConnected;
        }

        public void SendXML(BaseMessage msg)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                XmlTextWriter xmlWriter = new XmlTextWriter(stream, new UTF8Encoding(false));
                msg.Serialize(xmlWriter);
                xmlWriter.Flush();
                SendMessage(stream.ToArray());
            }
            catch (Exception ex)
            {
                // A link closed under the send leaves no socket to send on.
                LogError("APIManager.SendXML: " + ex.Message);
            }
        }

        private void OnXMLReceived(object sender, MsgReceivedEventArgs args)
        {
            BaseMessage msg = null;
            string sName = null;
            try
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(args.msg)))
                {
                    reader.MoveToContent();
                    sName = reader.LocalName;
                }
                Type type = typeof(BaseMessage).Assembly.GetType(typeof(BaseMessage).Namespace + "." + sName);
                if (type != null && typeof(BaseMessage).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    msg = (BaseMessage)Activator.CreateInstance(type);
                    msg.Deserialize(args.msg);
                }
            }
            catch (Exception ex)
            {
                LogError("APIManager: unreadable message " + sName + ": " + ex.Message);
                return;
            }
            if (msg == null)
            {
                LogError("APIManager: unknown message " + sName + " dropped");
                return;
            }
            try
            {
                if (ReceivedEvent != null)
                {
                    ReceivedEvent(this, new ReceivedEventArgs(msg));
                }
            }
            catch (Exception ex)
            {
                // Raised on the receive thread: a failing handler must not end the receive loop.
                LogError("APIManager: handler of " + sName + " failed: " + ex.ToString());
            }
        }

        /// <summary>
        /// Called by the receive path that ends a link. The base skips the event when no socket is
        /// held, which loses the close when another thread's Close drops the socket meanwhile.
        /// Raised from the thread pool, so that the receive path has closed the old socket before
        /// a handler connects again.
        /// </summary>
        protected override void OnConnectionClosedEvent()
        {
            if (SocketClosedEvent != null)
            {
                ThreadPool.QueueUserWorkItem(delegate { SocketClosedEvent(this); });
            }
        }
    }
}
