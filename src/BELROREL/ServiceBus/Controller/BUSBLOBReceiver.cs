using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace BELROREL.ServiceBus.Controller
{
    // Message receivers.
    
    //Derived classes need to at least intialize the events.
    //For this, use 'OnMessage' and 'OnBLOB' registration.

    /// <summary>
    /// Variable length BLOB receiver.
    /// </summary>
    public unsafe partial class BUSBLOBReceiver : FullBusReceiver
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BUSBLOBReceiver()
        {
        }

        /// <summary>
        /// Frees this class's own resources before the base releases the native receiver.
        /// </summary>
        private void Destroy()
        {
            ReleaseResources();
        }

        /// <summary>
        /// Dispose of the resource. This call MUST precede the call to <code>Dispose(Boolean)</code> in the parent class.
        /// <code>Dispose(Boolean)</code> call is thus the last operational element in the overriden method.
        /// </summary>
        /// <param name="disposing">Should be true, except in call from finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // ReleaseResources runs first, and the finally then guarantees the base release even
            // if it throws; reversing the order would free the receiver before these resources.
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
