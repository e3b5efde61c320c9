/*
 * Keeps one TCP connection to a server and exchanges NUL-terminated text messages over it. Connect
 * creates the socket, applies keep-alive settings from Config, connects, raises the connected
 * notifications and starts an asynchronous receive loop. WaitForData and OnDataReceived keep that
 * loop running and raise MsgReceivedEvent for each message once a chunk ends in NUL. Send and
 * SendMessage add the NUL terminator when it is missing. All of them share m_Server. A failure on
 * either path raises ConnectionClosedEvent and starts the 5-second timer, then clears the socket
 * through Close.
 */
using System;
using System.IO;
using System.Text;
using System.Timers;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace calraLin
{
    public class CommunicationManager : calraLin.Utils.Logable
    {
        /// <summary>
        /// Carries one received message, split from the stream at its NUL terminator and without
        /// it.
        /// </summary>
        public class MsgReceivedEventArgs : EventArgs
        {
            public readonly String msg;
            public MsgReceivedEventArgs(String msg)
            {
                this.msg = msg;
            }
        }
        /// <summary>
        /// State for one chain of receives: the socket, a 1000-byte buffer, the text gathered so
        /// far and its decoder. WaitForData creates a new one for each message batch.
        /// </summary>
        public class CSocketPacket
        {
            // Client socket.
            public System.Net.Sockets.Socket thisSocket;
            // Size of receive buffer.
            public byte[] dataBuffer = new byte[1000];
            // Received data string.
            public string xmlData = "";
            // Keeps the bytes of a character split between two reads.
            public System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
        }
        public delegate void MsgReceivedEventManager(Object sender, MsgReceivedEventArgs args);
        public event MsgReceivedEventManager MsgReceivedEvent;
        public delegate void MessageNotifier(String aMessage);
        /// <summary>
        /// Receives the plain status strings "Connected" and "Disconnected".
        /// </summary>
        public event MessageNotifier MsgSigEntityNotification;
        public delegate void ConnectionEventManager();
        public event ConnectionEventManager ConnectionClosedEvent;
        public event ConnectionEventManager ConnectionCreatedEvent;
        private System.Net.IPEndPoint m_ServerAddress;
        public System.Net.IPEndPoint ServerAddress
        {
            get { return m_ServerAddress; }
            set { m_ServerAddress = value; }
        }
        /// <summary>
        /// The timer is only subscribed here. It is started after a failed connect or a lost
        /// connection and stopped after a successful connect.
        /// </summary>
        public CommunicationManager()
        {
            //Create a timer to check the connection every 5 seconds...
            m_ReConnectionTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSigReConnectionTimer_Elapsed);
        }

        private void OnSigReConnectionTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

        }

        /// <summary>
        /// Reports only whether a socket object is held, not the state of the link. Close and the
        /// failure paths clear the field.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (m_Server == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Explicit layout overlays three 4-byte integers on one 12-byte buffer. This matches the
        /// on/off, time and interval block that Windows reads for the KeepAliveValues control code,
        /// with times in milliseconds.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private unsafe struct TcpKeepAlive
        {
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public fixed byte Bytes[12];
            [FieldOffset(0)]
            public int On_Off;
            [FieldOffset(4)]
            public int KeepAliveTime;
            [FieldOffset(8)]
            public int KeepAliveInterval;
        }

        /// <summary>
        /// The fixed buffer cannot be passed to IOControl directly, so its bytes are copied into a
        /// managed array. For example, true, 60000 and 1000 fill bytes 0–3 with 1, bytes 4–7 with
        /// 60000 and bytes 8–11 with 1000.
        /// </summary>
        public unsafe int SetKeepAliveValues(System.Net.Sockets.Socket Socket, bool On_Off, int KeepAliveTime, int KeepAliveInterval)
        {
            int Result = -1;
            TcpKeepAlive KeepAliveSettings = new TcpKeepAlive();
            KeepAliveSettings.On_Off = Convert.ToInt32(On_Off);
            KeepAliveSettings.KeepAliveTime = KeepAliveTime;
            KeepAliveSettings.KeepAliveInterval = KeepAliveInterval;
            byte[] KeepAliveBytes = new byte[12];
            for (int i = 0; i < 12; i++)
            {
                KeepAliveBytes[i] = KeepAliveSettings.Bytes[i];
            }
            Result = Socket.IOControl(IOControlCode.KeepAliveValues, KeepAliveBytes, null);
            return Result;
        }

        /// <summary>
        /// Returns true only after the socket has connected and the first receive has been posted.
        /// </summary>
        public bool Connect(System.Net.IPEndPoint ipEnd)
        {
            try
            {
                m_Server = new System.Net.Sockets.Socket(AddressFamily.InterNetwork,
                                                            SocketType.Stream,
                                                            ProtocolType.Tcp);
                // Keep-alive is applied before Connect, so it covers the link from its start.
                SetKeepAliveValues(m_Server, Utils.Config.TcpKeepAliveStatus, Utils.Config.TcpKeepAliveTime, Utils.Config.TcpKeepAliveInterval);

                m_Server.Connect(ipEnd);

                OnMessagePostEvent("Connected");

                if (ConnectionCreatedEvent != null)
                {
                    ConnectionCreatedEvent();
                }
                m_ReConnectionTimer.Stop();

                WaitForData(m_Server);
            }
            catch (SocketException eSocket)
            {
                LogMessage(eSocket.ToString());
                try
                {
                    // These error codes stop the timer; any other socket error starts it.
                    if ((eSocket.SocketErrorCode == SocketError.IsConnected)
                        || (eSocket.SocketErrorCode == SocketError.Success)
                        || (eSocket.SocketErrorCode == SocketError.Fault))
                    {
                        m_ReConnectionTimer.Stop();
                    }
                    else
                    {
                        m_ReConnectionTimer.Start();
                    }
                    // The socket is closed and cleared, so IsConnected reports false after a
                    // failed attempt.
                    m_Server.Close();
                    m_Server = null;
                }
                catch (System.Exception)
                {
                    m_Server = null;
                }
                return false;

            }
            catch (Exception eException)
            {
                // Any other failure also closes the half-made socket and reports no connection.
                LogError(eException.ToString());
                m_Server.Close();
                m_Server = null;
                return false;
            }
            return true;

        }
        /// <summary>
        /// Calling this with no socket does nothing. The field is cleared on success, after a
        /// failed shutdown, or when the socket is already disposed.
        /// </summary>
        public void Close()
        {
            // Calling this with no socket does nothing; the field is kept only when an unexpected
            // exception occurs.
            if (m_Server == null)
            {
                return;
            }
            try
            {
                m_Server.Shutdown(SocketShutdown.Both);
                m_Server.Close();
                m_Server = null;
            }
            catch (SocketException)
            {
                LogError("CommunicationManager.Close: Unable to access socket");
                m_Server.Close();
                m_Server = null;
            }
            catch (System.ObjectDisposedException)
            {
                LogError("CommunicationManager.Close: Socket already disposed");
                m_Server = null;
            }
            catch (Exception eException)
            {
                LogError("CommunicationManager.Close: Unknown error:\n" + eException.ToString());
            }
        }

        /// <summary>
        /// Each call posts a fresh packet with an empty text buffer and a fresh decoder, so any
        /// partial message held in the old packet is dropped.
        /// </summary>
        public void WaitForData(System.Net.Sockets.Socket handler)
        {
            // On a socket error, the closed event is raised before Close because
            // OnConnectionClosedEvent returns early once m_Server is null.
            try
            {
                CSocketPacket theSocPkt = new CSocketPacket();
                theSocPkt.thisSocket = handler;

                handler.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None,
                                        new System.AsyncCallback(this.OnDataReceived), theSocPkt);
            }
            catch (SocketException se)
            {
                LogError(se.ToString());
                OnConnectionClosedEvent();
                Close();
            }
            catch (ObjectDisposedException)
            {
                // Closed by Close() while the last message was handled: the link has ended.
                OnConnectionClosedEvent();
                Close();
            }
            catch (Exception eException)
            {
                LogError(eException.ToString());
            }
        }
        /// <summary>
        /// A message without a trailing NUL is copied into an array one byte longer with NUL
        /// appended, so "abc" goes out as four bytes. Socket errors are logged and not rethrown.
        /// </summary>
        public void Send(byte[] message)
        {

            try
            {
                if (message[message.Length - 1] != '\0')
                {
                    byte[] terminated = new byte[message.Length + 1];
                    System.Array.Copy(message, terminated, message.Length);
                    terminated[message.Length] = (byte)'\0';
                    m_Server.Send(terminated);
                }
                else
                {
                    m_Server.Send(message);
                }
            }
            catch (SocketException se)
            {
                LogError(se.ToString());
            }

        }
        /// <summary>
        /// Runs on a thread-pool thread for each completed receive. A read of zero bytes means the
        /// peer closed the connection.
        /// </summary>
        public void OnDataReceived(IAsyncResult asyn)
        {
            try
            {
                CSocketPacket theSocPkt = (CSocketPacket)asyn.AsyncState;
                if (theSocPkt == null)
                {
                    return;
                }
                m_Server = theSocPkt.thisSocket;
                int iRx = 0;
                iRx = theSocPkt.thisSocket.EndReceive(asyn);
                if (iRx <= 0)
                {
                    OnConnectionClosedEvent();
                    Close();
                    return;
                }
                char[] chars = new char[iRx];
                // The packet's decoder carries a UTF-8 character split across two reads. The
                // string is only parsed once a chunk ends with NUL.
                int charLen = theSocPkt.decoder.GetChars(theSocPkt.dataBuffer, 0, iRx, chars, 0);

                //Translate bytes to a String
                theSocPkt.xmlData += new string(chars, 0, charLen);

                // A chunk that does not end in NUL is kept and the same packet receives again, so
                // the text builds up. Once it ends in NUL, "a\0b\0" splits into "a", "b" and a
                // trailing empty piece, which is skipped. Each message is traced and raised in
                // order, and then a fresh packet is posted.
                if (theSocPkt.xmlData[theSocPkt.xmlData.Length - 1] == '\0')
                {
                    string[] sMessages = theSocPkt.xmlData.Split('\0');
                    for (int i = 0; i < sMessages.Length; i++)
                    {
                        if (sMessages[i] == "")
                            continue;
                        System.Diagnostics.Trace.WriteLine(sMessages[i]);
                        OnMsgReceivedEvent(new MsgReceivedEventArgs(sMessages[i]));
                    }
                    theSocPkt.xmlData = "";
                    WaitForData(theSocPkt.thisSocket);
                }
                else
                {
                    m_Server.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None,
                                         new System.AsyncCallback(this.OnDataReceived), theSocPkt);
                }
            }
            catch (ObjectDisposedException)
            {
                // As in WaitForData, the event is raised before Close so that it still sees the
                // socket.
                Log("OnDataReceived: Socket has been closed");
                OnConnectionClosedEvent();
                Close();
            }
            catch (SocketException se)
            {
                LogError(se.ToString());
                OnConnectionClosedEvent();
                Close();
            }
        }

        /// <summary>
        /// Unlike Send, an empty array returns at once; otherwise it adds the terminator in the
        /// same way.
        /// </summary>
        public void SendMessage(byte[] message)
        {


            try
            {
                if (message.Length < 1)
                {
                    return;
                }
                if (message[message.Length - 1] != '\0')
                {
                    byte[] terminated = new byte[message.Length + 1];
                    System.Array.Copy(message, terminated, message.Length);
                    terminated[message.Length] = (byte)'\0';
                    m_Server.Send(terminated);
                }
                else
                {
                    m_Server.Send(message);
                }
            }
            catch (SocketException se)
            {
                LogError(se.ToString());
            }
        }

        protected virtual void OnMsgReceivedEvent(MsgReceivedEventArgs e)
        {
            if (MsgReceivedEvent != null)
            {
                this.MsgReceivedEvent(this, e);
            }
        }
        protected virtual void OnMessagePostEvent(String sMessage)
        {
            if (MsgSigEntityNotification != null)
                MsgSigEntityNotification(sMessage);
        }
        /// <summary>
        /// The null check means that only the first report of a lost link notifies listeners and
        /// starts the timer, because Close clears m_Server right after.
        /// </summary>
        protected virtual void OnConnectionClosedEvent()
        {
            if (m_Server == null)
            {
                return;
            }
            OnMessagePostEvent("Disconnected");
            m_ReConnectionTimer.Start();
            if (ConnectionClosedEvent != null)
            {
                ConnectionClosedEvent();
            }
        }

        /// <summary>
        /// The one socket shared by connect, send, receive and close; null means no connection.
        /// </summary>
        System.Net.Sockets.Socket m_Server;
        /// <summary>
        /// A System.Timers.Timer with a 5000 ms interval, so its Elapsed handler runs on a
        /// thread-pool thread.
        /// </summary>
        private Timer m_ReConnectionTimer = new Timer(5000);
    }
}
