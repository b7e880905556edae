using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace BELROREL.ServiceBus.Controller
{
    // ---------------------------------------------
    // Server side Wrapper, for messages and other BUS client (non-changing data).
    // ---------------------------------------------

    /// <summary>
    /// Base class for variable length message receivers.
    /// </summary>
    public partial class BusReceiverBase : iClient, IDisposable
    {
        /// <summary>
        /// Server-status callbacks use Action with no arguments; they fire through the *Relay
        /// methods below, and only when they are set.
        /// </summary>
        public Action OnHeartbeat;
        public Action OnServerGlitch;
        public Action OnServerOffline;
        public Action OnServerOnline;
        public Action OnServerRecovered;

        /// <summary>
        /// Native receiver and relay pointers owned by this instance and freed by ReleaseReceiver.
        /// </summary>
        protected internal unsafe MyMessageReceiver* m_Receiver;
        protected internal unsafe BUSReceiverRelay* m_Relay;

        private void Destroy()
        {
            ReleaseReceiver();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetTcpNoDelay([MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            // Casting to BaseReceiver lets one native call serve all receiver kinds.
            return DLL.SetTcpNoDelay((BaseReceiver*)m_Receiver, bSet);
        }

        /// <summary>
        /// Subscribe to a given client to receive a response.
        /// </summary>
        /// <param name="Command">Command to receive.</param>
        /// <param name="msTimeOut">Timeout to for intial subscribe, in milliseconds.</param>
        /// <returns><code>true</code> unless time out expires (<code>false</code>).</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Subscribe(uint Command, int msTimeOut)
        {
            // Returns false when the timeout expires; a subscription must succeed before messages
            // for Command arrive.
            return DLL.Subscribe((BaseReceiver*)m_Receiver, Command, msTimeOut);
        }

        /// <summary>
        /// Subscribe to a given client to receive a response.
        /// Sunscription will use the default BUS timeout value.
        /// </summary>
        /// <param name="Command">Command to receive.</param>
        /// <returns><code>true</code> unless time out expires (<code>false</code>).</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Subscribe(uint Command)
        {
            // Dereferences the native default on every call, so any earlier SetDefTimeOut applies
            // here.
            return DLL.Subscribe((BaseReceiver*)m_Receiver, Command, *DLL.DefTimeOut);
        }

        /// <summary>
        /// This function is primarily for intenal use, but is made externally accessible in case.
        /// </summary>
        protected internal unsafe void* GetReceiver()
        {
            // Returns the raw native pointer without transferring ownership; it must not be used
            // after Dispose.
            return m_Receiver;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths end in ReleaseReceiver, through Destroy or directly.
            if (disposing)
            {
                Destroy();
            }
            else
            {
                ReleaseReceiver();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressed so the finalizer does not release the native receiver a second time.
            GC.SuppressFinalize(this);
        }

        ~BusReceiverBase()
        {
            Dispose(false);
        }

        protected void OnHeartbeatRelay()
        {
            if (OnHeartbeat != null) OnHeartbeat();
        }
        protected void OnServerGlitchRelay()
        {
            if (OnServerGlitch != null) OnServerGlitch();
        }
        protected void OnServerOfflineRelay()
        {
            if (OnServerOffline != null) OnServerOffline();
        }
        protected void OnServerOnlineRelay()
        {
            if (OnServerOnline != null) OnServerOnline();
        }
        protected void OnServerRecoveredRelay()
        {
            if (OnServerRecovered != null) OnServerRecovered();
        }
    }

    /// <summary>
    /// Base class for BLOB receivers.
    /// </summary>
    public partial class BlobReceiverBase : iClient, IDisposable
    {
        public Action OnHeartbeat;
        public Action OnServerGlitch;
        public Action OnServerOffline;
        public Action OnServerOnline;
        public Action OnServerRecovered;

        /// <summary>
        /// Native BLOB receiver and relay pointers, freed by ReleaseReceiver.
        /// </summary>
        protected internal unsafe MyBLOBReceiver* m_Receiver;
        protected internal unsafe BUSReceiverRelay* m_Relay;

        private void Destroy()
        {
            ReleaseReceiver();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetTcpNoDelay([MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            return DLL.SetTcpNoDelay((BaseReceiver*)m_Receiver, bSet);
        }

        /// <summary>
        /// Subscribe to a given client to receive a response.
        /// </summary>
        /// <param name="Command">Command to receive.</param>
        /// <param name="msTimeOut">Timeout to for intial subscribe, in milliseconds.</param>
        /// <returns><code>true</code> unless time out expires (<code>false</code>).</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Subscribe(uint Command, int msTimeOut)
        {
            return DLL.Subscribe((BaseReceiver*)m_Receiver, Command, msTimeOut);
        }

        /// <summary>
        /// Subscribe to a given client to receive a response.
        /// Sunscription will use the default BUS timeout value.
        /// </summary>
        /// <param name="Command">Command to receive.</param>
        /// <returns><code>true</code> unless time out expires (<code>false</code>).</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Subscribe(uint Command)
        {
            // Reads the current native default timeout when the call is made.
            return DLL.Subscribe((BaseReceiver*)m_Receiver, Command, *DLL.DefTimeOut);
        }

        protected internal unsafe void* GetReceiver()
        {
            return m_Receiver;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths end in ReleaseReceiver.
            if (disposing)
            {
                Destroy();
            }
            else
            {
                ReleaseReceiver();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~BlobReceiverBase()
        {
            Dispose(false);
        }

        protected void OnHeartbeatRelay()
        {
            if (OnHeartbeat != null) OnHeartbeat();
        }
        protected void OnServerGlitchRelay()
        {
            if (OnServerGlitch != null) OnServerGlitch();
        }
        protected void OnServerOfflineRelay()
        {
            if (OnServerOffline != null) OnServerOffline();
        }
        protected void OnServerOnlineRelay()
        {
            if (OnServerOnline != null) OnServerOnline();
        }
        protected void OnServerRecoveredRelay()
        {
            if (OnServerRecovered != null) OnServerRecovered();
        }
    }

    /// <summary>
    /// Base class for fixed length message receivers.
    /// </summary>
    public partial class FixedMessageReceiverBase : iClient, IDisposable
    {
        public Action OnHeartbeat;
        public Action OnServerGlitch;
        public Action OnServerOffline;
        public Action OnServerOnline;
        public Action OnServerRecovered;

        /// <summary>
        /// Native fixed-length receiver and relay pointers, freed by ReleaseReceiver.
        /// </summary>
        protected internal unsafe MyFixedMessageReceiver* m_Receiver;
        protected internal unsafe BUSReceiverRelay* m_Relay;

        private void Destroy()
        {
            ReleaseReceiver();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetTcpNoDelay([MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            return DLL.SetTcpNoDelay((BaseReceiver*)m_Receiver, bSet);
        }

        /// <summary>
        /// Subscribe to a given client to receive a response.
        /// </summary>
        /// <param name="Command">Command to receive.</param>
        /// <param name="msTimeOut">Timeout to for intial subscribe, in milliseconds.</param>
        /// <returns><code>true</code> unless time out expires (<code>false</code>).</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Subscribe(uint Command, int msTimeOut)
        {
            return DLL.Subscribe((BaseReceiver*)m_Receiver, Command, msTimeOut);
        }

        /// <summary>
        /// Subscribe to a given client to receive a response.
        /// Sunscription will use the default BUS timeout value.
        /// </summary>
        /// <param name="Command">Command to receive.</param>
        /// <returns><code>true</code> unless time out expires (<code>false</code>).</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Subscribe(uint Command)
        {
            // Reads the current native default timeout when the call is made.
            return DLL.Subscribe((BaseReceiver*)m_Receiver, Command, *DLL.DefTimeOut);
        }

        protected internal unsafe void* GetReceiver()
        {
            return m_Receiver;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths end in ReleaseReceiver.
            if (disposing)
            {
                Destroy();
            }
            else
            {
                ReleaseReceiver();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~FixedMessageReceiverBase()
        {
            Dispose(false);
        }

        protected void OnHeartbeatRelay()
        {
            if (OnHeartbeat != null) OnHeartbeat();
        }
        protected void OnServerGlitchRelay()
        {
            if (OnServerGlitch != null) OnServerGlitch();
        }
        protected void OnServerOfflineRelay()
        {
            if (OnServerOffline != null) OnServerOffline();
        }
        protected void OnServerOnlineRelay()
        {
            if (OnServerOnline != null) OnServerOnline();
        }
        protected void OnServerRecoveredRelay()
        {
            if (OnServerRecovered != null) OnServerRecovered();
        }
    }
#pragma warning restore 1591
}
