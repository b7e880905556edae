using System;
using System.Linq;
using System.Runtime.InteropServices;

#pragma warning disable 1573
namespace BELROREL.ServiceBus.Controller
{
    // Put messaging message clients here.

    /// <summary>
    /// Variable length message client wrapper.
    /// </summary>
    public class BusMessageClientWrapper : BusClientBase, iMessageClient
    {
        public BusMessageClientWrapper()
        {
        }
    }

    /// <summary>
    /// Fixed length message client wrapper.
    /// </summary>
    public class FixedMessageClientWrapper : FixedClientBase, iMessageClient
    {
        /// <summary>
        /// Port and NbOfChannel are passed unchanged to FixedClientBase, which sets up the native
        /// client.
        /// </summary>
        public FixedMessageClientWrapper(int Port, int NbOfChannel)
            : base(Port, NbOfChannel)
        {
        }

        public FixedMessageClientWrapper(int Port)
            : base(Port)
        {
        }
    }

    /// <summary>
    /// Variable length BUS message client.
    /// </summary>
    public unsafe class BUSMessageClient : BusMessageClientWrapper
    {
#pragma warning restore 1573
        /// <summary>
        /// Dispose of the resource. This call MUST precede the call to <code>Dispose(Boolean)</code> in the parent class.
        /// <code>Dispose(Boolean)</code> call is thus the last operational element in the overriden method.
        /// </summary>
        /// <param name="disposing">Should be true, except in call from finalizer.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The try blocks are empty, so this override only forwards to the base; derived
            // cleanup belongs in the try so that base.Dispose still runs if it throws.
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

    /// <summary>
    /// Fixed length BUS message client.
    /// </summary>
    public unsafe class BUSFixedMessageClient : FixedMessageClientWrapper
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Port">Port to listen on for incoming messages and outgoing responses, if required.</param>
        /// <param name="NbOfChannel">The number of dedicated channel to keep open to service.</param>
        public BUSFixedMessageClient(int Port, int NbOfChannel)
            : base(Port, NbOfChannel)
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
            // Derived cleanup goes in the empty try blocks; the finally guarantees that the base
            // releases the native client.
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
