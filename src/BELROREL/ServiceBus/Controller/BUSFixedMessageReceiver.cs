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
    /// Fixed length Message receiver.
    /// </summary>
    public unsafe class BUSFixedMessageReceiver : FixedMessageReceiverWrapper
    {
#pragma warning restore 1573
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Port">Port to listen on for incoming messages and outgoing responses, if required.</param>
        /// <param name="NbOfChannel">The number of dedicated channel to keep open to service.</param>
        public BUSFixedMessageReceiver(int Port, int NbOfChannel)
            : base(Port, NbOfChannel)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Port">Port to listen on for incoming messages and outgoing responses, if required.</param>
        public BUSFixedMessageReceiver(int Port)
            : base(Port)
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
            // Cleanup for this class would go in the try blocks; the finally keeps base.Dispose as
            // the final step, which releases the native receiver.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Runs even if the try block throws, so the native receiver is always
                    // released.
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
