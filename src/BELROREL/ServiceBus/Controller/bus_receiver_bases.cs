using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace BELROREL.ServiceBus.Controller
{
    // ---------------------------------------------
    // Server side Wrapper: the native halves of the receiver bases (creation, release, hand-on and
    // the BUS calls).
    // ---------------------------------------------

    public partial class BusReceiverBase
    {
        public unsafe BusReceiverBase()
        {
            m_Relay = BUSReceiverRelay.New(OnHeartbeatRelay, OnServerGlitchRelay, OnServerOfflineRelay, OnServerOnlineRelay, OnServerRecoveredRelay);
            m_Receiver = (MyMessageReceiver*)DLL.NewReceiver(m_Relay, 0, 1);
        }

        /// <summary>
        /// Frees the native receiver, after its waits have ended, and its relay; a second call does nothing.
        /// </summary>
        private unsafe void ReleaseReceiver()
        {
            if (m_Receiver != null) DLL.Release(m_Receiver);
            if (m_Relay != null) BUSReceiverRelay.Delete(m_Relay);
            m_Receiver = null;
            m_Relay = null;
        }

        /// <summary>
        /// Hands the derived class's message dispatch on to the relay, for the BUS to call.
        /// </summary>
        internal unsafe void SetMessageRelay(_MessageDelegate Relay)
        {
            m_Relay->SetMessageDelegate(Relay);
        }

        /// <summary>
        /// Connects to the BUS at the given address; null or empty disconnects.
        /// </summary>
        public unsafe void ConnectTo(string IPAddress)
        {
            DLL.ConnectTo((BaseReceiver*)m_Receiver, IPAddress);
        }

        public unsafe string GetConnectIPAddress()
        {
            return DLL.GetConnectIPAddress((BaseReceiver*)m_Receiver);
        }

        /// <summary>
        /// Sets the ID that clients send to; the last to take an ID holds it.
        /// </summary>
        public unsafe void SetSourceID(string SourceID)
        {
            DLL.SetSourceID((BaseReceiver*)m_Receiver, SourceID);
        }

        public unsafe string SetUniqueSourceID(string SourceID)
        {
            return DLL.SetUniqueSourceID((BaseReceiver*)m_Receiver, SourceID);
        }

        public unsafe string GetSourceID()
        {
            return DLL.GetSourceID((BaseReceiver*)m_Receiver);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BUSSetting(uint Command, string Key, string Value)
        {
            return DLL.BUSSetting((BaseReceiver*)m_Receiver, Command, Key, Value);
        }

        /// <summary>
        /// Starts the threads that wait for messages and hand them to the handlers.
        /// </summary>
        public unsafe void StartWait()
        {
            DLL.StartWait((BaseReceiver*)m_Receiver);
        }

        /// <summary>
        /// Ends the wait threads; what arrives meanwhile stays queued.
        /// </summary>
        public unsafe void StopWait()
        {
            DLL.StopWait((BaseReceiver*)m_Receiver);
        }
    }

    public partial class BlobReceiverBase
    {
        public unsafe BlobReceiverBase()
        {
            m_Relay = BUSReceiverRelay.New(OnHeartbeatRelay, OnServerGlitchRelay, OnServerOfflineRelay, OnServerOnlineRelay, OnServerRecoveredRelay);
            m_Receiver = (MyBLOBReceiver*)DLL.NewReceiver(m_Relay, 0, 1);
        }

        private unsafe void ReleaseReceiver()
        {
            if (m_Receiver != null) DLL.Release(m_Receiver);
            if (m_Relay != null) BUSReceiverRelay.Delete(m_Relay);
            m_Receiver = null;
            m_Relay = null;
        }

        internal unsafe void SetMessageRelay(_MessageDelegate Relay)
        {
            m_Relay->SetMessageDelegate(Relay);
        }

        internal unsafe void SetBLOBRelay(_BLOBDelegate Relay)
        {
            m_Relay->SetBLOBDelegate(Relay);
        }

        public unsafe void ConnectTo(string IPAddress)
        {
            DLL.ConnectTo((BaseReceiver*)m_Receiver, IPAddress);
        }

        public unsafe string GetConnectIPAddress()
        {
            return DLL.GetConnectIPAddress((BaseReceiver*)m_Receiver);
        }

        public unsafe void SetSourceID(string SourceID)
        {
            DLL.SetSourceID((BaseReceiver*)m_Receiver, SourceID);
        }

        public unsafe string SetUniqueSourceID(string SourceID)
        {
            return DLL.SetUniqueSourceID((BaseReceiver*)m_Receiver, SourceID);
        }

        public unsafe string GetSourceID()
        {
            return DLL.GetSourceID((BaseReceiver*)m_Receiver);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BUSSetting(uint Command, string Key, string Value)
        {
            return DLL.BUSSetting((BaseReceiver*)m_Receiver, Command, Key, Value);
        }

        public unsafe void StartWait()
        {
            DLL.StartWait((BaseReceiver*)m_Receiver);
        }

        public unsafe void StopWait()
        {
            DLL.StopWait((BaseReceiver*)m_Receiver);
        }
    }

    public partial class FixedMessageReceiverBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Port">Port to listen on for incoming messages and outgoing responses, if required.</param>
        /// <param name="NbOfChannel">The number of dedicated channel to keep open to service.</param>
        public unsafe FixedMessageReceiverBase(int Port, int NbOfChannel)
        {
            m_Relay = BUSReceiverRelay.New(OnHeartbeatRelay, OnServerGlitchRelay, OnServerOfflineRelay, OnServerOnlineRelay, OnServerRecoveredRelay);
            m_Receiver = (MyFixedMessageReceiver*)DLL.NewReceiver(m_Relay, Port, NbOfChannel);
        }

        public FixedMessageReceiverBase(int Port)
            : this(Port, 1)
        {
        }

        private unsafe void ReleaseReceiver()
        {
            if (m_Receiver != null) DLL.Release(m_Receiver);
            if (m_Relay != null) BUSReceiverRelay.Delete(m_Relay);
            m_Receiver = null;
            m_Relay = null;
        }

        internal unsafe void SetMessageRelay(_MessageDelegate Relay)
        {
            m_Relay->SetMessageDelegate(Relay);
        }

        public unsafe void ConnectTo(string IPAddress)
        {
            DLL.ConnectTo((BaseReceiver*)m_Receiver, IPAddress);
        }

        public unsafe string GetConnectIPAddress()
        {
            return DLL.GetConnectIPAddress((BaseReceiver*)m_Receiver);
        }

        public unsafe void SetSourceID(string SourceID)
        {
            DLL.SetSourceID((BaseReceiver*)m_Receiver, SourceID);
        }

        public unsafe string SetUniqueSourceID(string SourceID)
        {
            return DLL.SetUniqueSourceID((BaseReceiver*)m_Receiver, SourceID);
        }

        public unsafe string GetSourceID()
        {
            return DLL.GetSourceID((BaseReceiver*)m_Receiver);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BUSSetting(uint Command, string Key, string Value)
        {
            return DLL.BUSSetting((BaseReceiver*)m_Receiver, Command, Key, Value);
        }

        public unsafe void StartWait()
        {
            DLL.StartWait((BaseReceiver*)m_Receiver);
        }

        public unsafe void StopWait()
        {
            DLL.StopWait((BaseReceiver*)m_Receiver);
        }
    }

    public unsafe partial class BUSBLOBReceiver
    {
        /// <summary>
        /// Stops the receiver's waits, so that no BLOB handler runs while the native receiver is freed.
        /// </summary>
        private void ReleaseResources()
        {
            if (m_Receiver != null) StopWait();
        }
    }
#pragma warning restore 1591
}
