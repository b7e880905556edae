using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace BELROREL.ServiceBus.Controller
{
    // Put BLOB message clients here.

    /// <summary>
    /// Variable length BLOB client wrapper.
    /// </summary>
    public class BlobClientWrapper : BlobClientBase, iMessageClient
    {
        public BlobClientWrapper()
        {
        }
    }

    /// <summary>
    /// Fixed length BLOB client wrapper.
    /// </summary>
    public class FixedBlobClientWrapper : FixedBlobClientBase, iMessageClient
    {
        /// <summary>
        /// Arguments are forwarded unchanged to FixedBlobClientBase.
        /// </summary>
        public FixedBlobClientWrapper(int Port, int NbOfChannel)
            : base(Port, NbOfChannel)
        {
        }

        public FixedBlobClientWrapper(int Port)
            : base(Port)
        {
        }
    }
}
