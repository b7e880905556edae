using System;
using System.Linq;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace BELROREL.ServiceBus.Controller
{
    // ---------------------------------------------
    // Client side Wrapper, for messages and other BUS client (non-changing data).
    // ---------------------------------------------

    /// <summary>
    /// Base class for variable length message clients.
    /// </summary>
    public partial class BusClientBase : iClient, IDisposable
    {
        /// <summary>
        /// Handler on errors from BUS
        /// </summary>
        public EventHandler<EventArgs_BUSError> OnAppError;

        /// <summary>
        /// Handler on errors from BUS
        /// </summary>
        public EventHandler<EventArgs_BUSError> OnBusError;

        /// <summary>
        /// Native objects owned by this instance; ReleaseClient frees them on Dispose or in the
        /// finalizer.
        /// </summary>
        protected internal unsafe MessageClient* m_Client;
        protected internal unsafe BUSClientRelay* m_Relay;

        /// <summary>
        /// Sets the '<code> TCP_NODELAY </code> option on the client connection to reduce latency.
        /// To be used carfeully with large volumes of data to avoid overflows.
        /// </summary>
        /// <param name="bSet">New value for TCP_NODELAY</param>
        /// <returns>Previous value.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetTcpNoDelay([MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            // Every client kind is cast to the common Client type so that a single native entry
            // point serves them all.
            return DLL.SetTcpNoDelay((Client*)m_Client, bSet);
        }

        /// <summary>
        /// This function is primarily for intenal use, but is made externally accessible in case.
        /// </summary>
        /// <returns>A <code> MessageClient * </code> as <code> void * </code> returned from legacy code.</returns>
        protected internal unsafe void* GetClient()             //!< Needed for, inter alia, forwarders.
        {
            return m_Client;
        }

        /// <summary>
        /// Destructor, of type <code>Dispose</code>.
        /// </summary>
        /// <param name="disposing">shall be 'true' (except when called from finalized).</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches do the same thing; since only native resources are held, release does
            // not depend on how Dispose was reached.
            if (disposing)      //!< Explicit dispose
            {
                ReleaseClient();
            }
            else      //!< Dispose during garbage collection.
            {
                ReleaseClient();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Native memory has already been freed, so finalization is suppressed to keep the
            // release from running a second time.
            GC.SuppressFinalize(this);
        }

        ~BusClientBase()
        {
            Dispose(false);
        }

        protected void OnAppErrorRelay(EventArgs_BUSError arg)
        {
            // Handlers are invoked with a null sender, so subscribers have to rely on the
            // arguments alone.
            if (OnAppError != null) OnAppError(null, arg);
        }
        protected void OnBusErrorRelay(EventArgs_BUSError arg)
        {
            if (OnBusError != null) OnBusError(null, arg);
        }
    }

    /// <summary>
    /// Base class for variable length BLOB clients.
    /// </summary>
    public partial class BlobClientBase : iClient, IDisposable
    {
        /// <summary>
        /// Handler on errors from BUS
        /// </summary>
        public EventHandler<EventArgs_BUSError> OnAppError;

        /// <summary>
        /// Handler on errors from BUS
        /// </summary>
        public EventHandler<EventArgs_BUSError> OnBusError;

        /// <summary>
        /// Native BLOB client and relay pointers, released in ReleaseClient.
        /// </summary>
        protected internal unsafe BLOBClient* m_Client;
        protected internal unsafe BUSClientRelay* m_Relay;

        /// <summary>
        /// Sets the '<code> TCP_NODELAY </code> option on the client connection to reduce latency.
        /// </summary>
        /// <param name="bSet">New value for TCP_NODELAY</param>
        /// <returns>Previous value.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetTcpNoDelay([MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            // Uses the same cast to the common Client type as the message client.
            return DLL.SetTcpNoDelay((Client*)m_Client, bSet);
        }

        protected void OnAppErrorRelay(EventArgs_BUSError arg)
        {
            if (OnAppError != null) OnAppError(null, arg);
        }
        protected void OnBusErrorRelay(EventArgs_BUSError arg)
        {
            if (OnBusError != null) OnBusError(null, arg);
        }

        protected internal unsafe void* GetClient()
        {
            return m_Client;
        }

        /// <summary>
        /// Same release path in both branches, for the same reason as in BusClientBase.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseClient();
            }
            else
            {
                ReleaseClient();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~BlobClientBase()
        {
            Dispose(false);
        }
    }

    /// <summary>
    /// Base class for fixed length message clients.
    /// </summary>
    public partial class FixedClientBase : iClient, IDisposable
    {
        /// <summary>
        /// Handler on errors from BUS
        /// </summary>
        public EventHandler<EventArgs_BUSError> OnAppError;

        /// <summary>
        /// Handler on errors from BUS
        /// </summary>
        public EventHandler<EventArgs_BUSError> OnBusError;

        /// <summary>
        /// Native fixed-length client and relay pointers, released in ReleaseClient.
        /// </summary>
        protected internal unsafe FixedMessageClient* m_Client;
        protected internal unsafe BUSClientRelay* m_Relay;

        /// <summary>
        /// Sets the '<code> TCP_NODELAY </code> option on the client connection to reduce latency.
        /// </summary>
        /// <param name="bSet">New value for TCP_NODELAY</param>
        /// <returns>Previous value.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetTcpNoDelay([MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            return DLL.SetTcpNoDelay((Client*)m_Client, bSet);
        }

        protected internal unsafe void* GetClient()
        {
            return m_Client;
        }

        /// <summary>
        /// Same release path in both branches, for the same reason as in BusClientBase.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseClient();
            }
            else
            {
                ReleaseClient();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~FixedClientBase()
        {
            Dispose(false);
        }

        protected void OnAppErrorRelay(EventArgs_BUSError arg)
        {
            if (OnAppError != null) OnAppError(null, arg);
        }
        protected void OnBusErrorRelay(EventArgs_BUSError arg)
        {
            if (OnBusError != null) OnBusError(null, arg);
        }
    }

    /// <summary>
    /// Base class for fixed length BLOB clients.
    /// </summary>
    public partial class FixedBlobClientBase : iClient, IDisposable
    {
        /// <summary>
        /// Handler on errors from BUS
        /// </summary>
        public EventHandler<EventArgs_BUSError> OnAppError;

        /// <summary>
        /// Handler on errors from BUS
        /// </summary>
        public EventHandler<EventArgs_BUSError> OnBusError;

        /// <summary>
        /// Native fixed-length BLOB client and relay pointers, released in ReleaseClient.
        /// </summary>
        protected internal unsafe FixedBLOBClient* m_Client;
        protected internal unsafe BUSClientRelay* m_Relay;

        /// <summary>
        /// Sets the '<code> TCP_NODELAY </code> option on the client connection to reduce latency.
        /// </summary>
        /// <param name="bSet">New value for TCP_NODELAY</param>
        /// <returns>Previous value.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetTcpNoDelay([MarshalAs(UnmanagedType.U1)] bool bSet)
        {
            return DLL.SetTcpNoDelay((Client*)m_Client, bSet);
        }

        protected internal unsafe void* GetClient()
        {
            return m_Client;
        }

        /// <summary>
        /// Same release path in both branches, for the same reason as in BusClientBase.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseClient();
            }
            else
            {
                ReleaseClient();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~FixedBlobClientBase()
        {
            Dispose(false);
        }

        protected void OnAppErrorRelay(EventArgs_BUSError arg)
        {
            if (OnAppError != null) OnAppError(null, arg);
        }
        protected void OnBusErrorRelay(EventArgs_BUSError arg)
        {
            if (OnBusError != null) OnBusError(null, arg);
        }
    }
#pragma warning restore 1591
}
