using System;
using System.Linq;
using System.Runtime.InteropServices;

// Not compiled (see the csproj and README): these two clients come from another version of the
// library, whose bases BlobClientHost and FixedBlobClientHost exist nowhere here, and nothing calls
// them. This version's BLOB clients are BlobClientWrapper and FixedBlobClientWrapper.
namespace BELROREL.ServiceBus.Controller
{
    /// <summary>
    /// Variable length blob client.
    /// </summary>
    public unsafe class BUSBLOBClient : BlobClientHost
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serviceAddress">IP address of the service for the client to connect to.</param>
        /// <param name="servicePort">Port of the service for the client to connect to.</param>
        /// <param name="idleTime">Idle time limit to signal a busy server.</param>
        /// <param name="numChannels">The number of dedicated channel to keep open to service.</param>
        /// <param name="timeout">Time-out after which an exception is <code> raised </code>
        /// if no response is received after an outgoing message</param>
        /// <param name="deletePriorityMsgsOnClose">
        /// If <code> true </code> each time the outgoing queue is empty or a closure is requested, the client
        /// deletes all the remaining outgoing messages with command less than 2.</param>
        public BUSBLOBClient(string serviceAddress,
                                    int servicePort,
                                    int idleTime,
                                    int numChannels,
                                    int timeout,
                                    bool deletePriorityMsgsOnClose)
            : base(serviceAddress, servicePort, idleTime, numChannels, timeout, deletePriorityMsgsOnClose)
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
            // Cleanup specific to this class would go in the try blocks; the finally keeps
            // base.Dispose as the last step.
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
    /// Fixed length blob client.
    /// </summary>
    public unsafe class BUSFixedBLOBClient : FixedBlobClientHost
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BUSFixedBLOBClient(string serviceAddress,
                                        int servicePort,
                                        int idleTime,
                                        int numChannels,
                                        int timeout,
                                        bool deletePriorityMsgsOnClose,
                                        int msgLength)
            : base(serviceAddress, servicePort, idleTime, numChannels, timeout, deletePriorityMsgsOnClose, msgLength)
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
            // As in BUSBLOBClient, the finally guarantees that base.Dispose runs after any cleanup
            // specific to this class.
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
