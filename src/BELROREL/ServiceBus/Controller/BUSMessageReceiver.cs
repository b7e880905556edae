using System;
using System.Linq;
using System.Runtime.InteropServices;
#pragma warning disable 1573
namespace BELROREL.ServiceBus.Controller
{
    // Message receivers.
    
    //Derived classes need to at least intialize the events.
    //For this, use 'OnMessage' registration.

    /// <summary>
    /// Variable length BUS message receiver.
    /// </summary>
    public unsafe class BUSMessageReceiver : MessageReceiverBase
    {
#pragma warning restore 1573
        /// <summary>
        /// Constructor.
        /// </summary>
        public BUSMessageReceiver()
        {
        }

        /// <summary>
        /// Dispose of the resource. This call MUST precede the call to <code>Dispose(Boolean)</code> in the parent class.
        /// <code>Dispose(Boolean)</code> call is thus the last operational element in the overriden method.
        /// </summary>
        /// <param name="disposing">Should be true, except in call from finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The try blocks are empty; the finally always forwards to the base so that the native
            // receiver is freed even if added cleanup throws.
            if (disposing)
            {
                try
                {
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
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
