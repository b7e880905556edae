/*
 * Gives four partial client classes their native halves. Each constructor builds a relay from the
 * class's OnAppErrorRelay and OnBusErrorRelay callbacks, hands it to DLL.NewClient and keeps both
 * pointers, and ReleaseClient frees them in the reverse order. Every BUS method casts the stored
 * pointer to Client* and forwards to a DLL function. The four classes therefore differ only in
 * pointer type, in the port and channel count given at creation, and in whether SendBLOB and
 * PostBLOB exist. The shorter Send, SendBLOB and PostBLOB overloads fill in a discarded
 * acknowledgement, an empty message or the default timeout, and each ends in one DLL.Send or
 * DLL.Post call.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace BELROREL.ServiceBus.Controller
{
    // ---------------------------------------------
    // Client side Wrapper: the native halves of the client bases (creation, release and the BUS calls).
    // ---------------------------------------------

    public partial class BusClientBase
    {
        /// <summary>
        /// Takes no port: the native client is made with port 0 and one channel, values that
        /// FixedClientBase and FixedBlobClientBase let the caller choose instead.
        /// </summary>
        public unsafe BusClientBase()
        {
            // The relay is built before the client because DLL.NewClient is given it. Its two
            // callbacks carry errors raised inside native calls back to this object's error
            // events.
            m_Relay = BUSClientRelay.New(OnAppErrorRelay, OnBusErrorRelay);
            // NewClient's result is cast to this class's pointer type, and each method below casts
            // it back to Client*, the type every DLL call here takes.
            m_Client = (MessageClient*)DLL.NewClient(m_Relay, 0, 1);
        }

        /// <summary>
        /// Frees the native client and its relay; a second call does nothing.
        /// </summary>
        private unsafe void ReleaseClient()
        {
            // The client is freed before the relay it was created with, so the relay is never
            // deleted while a native client that was given it is still alive.
            if (m_Client != null) DLL.Release(m_Client);
            if (m_Relay != null) BUSClientRelay.Delete(m_Relay);
            // Clearing both fields after freeing is what makes the null checks above skip a second
            // free.
            m_Client = null;
            m_Relay = null;
        }

        /// <summary>
        /// Connects to the BUS at the given address; null or empty disconnects.
        /// </summary>
        public unsafe void ConnectTo(string IPAddress)
        {
            // Passes m_Client as it stands, and after ReleaseClient that is null.
            DLL.ConnectTo((Client*)m_Client, IPAddress);
        }

        /// <returns>The address connected to, null when not connected.</returns>
        public unsafe string GetConnectIPAddress()
        {
            // No managed copy of the address is kept; the value is read from the native client on
            // each call.
            return DLL.GetConnectIPAddress((Client*)m_Client);
        }

        /// <summary>
        /// Sets the ID this client is known by on the BUS; the last to take an ID holds it.
        /// </summary>
        public unsafe void SetSourceID(string SourceID)
        {
            DLL.SetSourceID((Client*)m_Client, SourceID);
        }

        /// <summary>
        /// Sets SourceID where it is free on the BUS, else the first free of SourceID_1, SourceID_2, ...
        /// </summary>
        /// <returns>The ID taken.</returns>
        public unsafe string SetUniqueSourceID(string SourceID)
        {
            // The returned ID can differ from the one asked for, so callers should address
            // messages to the return value. If "Example.Receiver" and "Example.Receiver_1" are
            // both held, the call takes and returns "Example.Receiver_2".
            return DLL.SetUniqueSourceID((Client*)m_Client, SourceID);
        }

        public unsafe string GetSourceID()
        {
            return DLL.GetSourceID((Client*)m_Client);
        }

        /// <summary>
        /// Stores a setting on the BUS for a command.
        /// </summary>
        /// <returns><code>false</code> when not connected.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BUSSetting(uint Command, string Key, string Value)
        {
            return DLL.BUSSetting((Client*)m_Client, Command, Key, Value);
        }

        /// <summary>
        /// Whether some endpoint holds TargetID on the BUS.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsOnline(string TargetID)
        {
            return DLL.IsOnline((Client*)m_Client, TargetID);
        }

        /// <summary>
        /// Sends a message and waits for its acknowledgement; errors go to OnBusError and OnAppError.
        /// </summary>
        /// <returns><code>true</code> when acknowledged without error.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message, ref string AckMessage, int msTimeOut)
        {
            // DLL.Send serves both message and BLOB sends. This overload sends a null BLOB and
            // drops whatever acknowledgement BLOB comes back in the local AckBLOB.
            byte[] AckBLOB = null;
            return DLL.Send((Client*)m_Client, TargetID, Command, Message, null, ref AckMessage, ref AckBLOB, msTimeOut);
        }

        /// <summary>
        /// The acknowledgement text lands in a local and is dropped, so only the success flag
        /// reaches the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Send(string TargetID, uint Command, string Message, int msTimeOut)
        {
            string AckMessage = null;
            return Send(TargetID, Command, Message, ref AckMessage, msTimeOut);
        }

        /// <summary>
        /// The default timeout is read through the DLL.DefTimeOut pointer on every call, so a
        /// change to that value applies to later sends without rebuilding the client.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message, ref string AckMessage)
        {
            return Send(TargetID, Command, Message, ref AckMessage, *DLL.DefTimeOut);
        }

        /// <summary>
        /// Example: Send("Example.Receiver", 1, "hi") passes *DLL.DefTimeOut to the four-argument
        /// overload. That overload adds a local AckMessage and calls the five-argument one, which
        /// reaches DLL.Send with a null BLOB.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message)
        {
            return Send(TargetID, Command, Message, *DLL.DefTimeOut);
        }

        /// <summary>
        /// Queues a message without waiting for it to be handled.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Post(string TargetID, uint Command, string Message)
        {
            // This is the same DLL.Post that PostBLOB uses, here with a null BLOB. Unlike Send, it
            // has no timeout or acknowledgement parameter.
            return DLL.Post((Client*)m_Client, TargetID, Command, Message, null);
        }

        /// <summary>
        /// Posts a message; while no endpoint holds TargetID, the BUS keeps it for the one that takes it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Forward(string TargetID, uint Command, string Message)
        {
            // DLL.Forward takes no BLOB, so forwarding carries text only on every client base
            // here.
            return DLL.Forward((Client*)m_Client, TargetID, Command, Message);
        }
    }

    public partial class BlobClientBase : iBLOBClient
    {
        /// <summary>
        /// Same construction as BusClientBase, with port 0 and one channel, but the result is held
        /// as a BLOBClient*.
        /// </summary>
        public unsafe BlobClientBase()
        {
            m_Relay = BUSClientRelay.New(OnAppErrorRelay, OnBusErrorRelay);
            m_Client = (BLOBClient*)DLL.NewClient(m_Relay, 0, 1);
        }

        /// <summary>
        /// Same order as in BusClientBase: the client is freed first, then the relay, then both
        /// fields are cleared.
        /// </summary>
        private unsafe void ReleaseClient()
        {
            if (m_Client != null) DLL.Release(m_Client);
            if (m_Relay != null) BUSClientRelay.Delete(m_Relay);
            m_Client = null;
            m_Relay = null;
        }

        public unsafe void ConnectTo(string IPAddress)
        {
            // Like every BUS call in this class, the BLOBClient* is passed as a Client*, so the
            // plain message calls reach the same DLL functions as on BusClientBase.
            DLL.ConnectTo((Client*)m_Client, IPAddress);
        }

        public unsafe string GetConnectIPAddress()
        {
            return DLL.GetConnectIPAddress((Client*)m_Client);
        }

        public unsafe void SetSourceID(string SourceID)
        {
            DLL.SetSourceID((Client*)m_Client, SourceID);
        }

        public unsafe string SetUniqueSourceID(string SourceID)
        {
            return DLL.SetUniqueSourceID((Client*)m_Client, SourceID);
        }

        public unsafe string GetSourceID()
        {
            return DLL.GetSourceID((Client*)m_Client);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BUSSetting(uint Command, string Key, string Value)
        {
            return DLL.BUSSetting((Client*)m_Client, Command, Key, Value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsOnline(string TargetID)
        {
            return DLL.IsOnline((Client*)m_Client, TargetID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message, ref string AckMessage, int msTimeOut)
        {
            byte[] AckBLOB = null;
            // A plain Send from a BLOB client still goes through DLL.Send with a null BLOB, and
            // the acknowledgement BLOB is dropped.
            return DLL.Send((Client*)m_Client, TargetID, Command, Message, null, ref AckMessage, ref AckBLOB, msTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Send(string TargetID, uint Command, string Message, int msTimeOut)
        {
            string AckMessage = null;
            return Send(TargetID, Command, Message, ref AckMessage, msTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message, ref string AckMessage)
        {
            return Send(TargetID, Command, Message, ref AckMessage, *DLL.DefTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message)
        {
            return Send(TargetID, Command, Message, *DLL.DefTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Post(string TargetID, uint Command, string Message)
        {
            return DLL.Post((Client*)m_Client, TargetID, Command, Message, null);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Forward(string TargetID, uint Command, string Message)
        {
            return DLL.Forward((Client*)m_Client, TargetID, Command, Message);
        }

        /// <summary>
        /// Sends a message and a BLOB and waits for their acknowledgement; errors go to OnBusError
        /// and OnAppError.
        /// </summary>
        /// <returns><code>true</code> when acknowledged without error.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage, ref byte[] AckBLOB, int msTimeOut)
        {
            // This is the only SendBLOB that calls DLL.Send, and every shorter overload below ends
            // here. It is where the caller's BLOB and AckBLOB reach the native call.
            return DLL.Send((Client*)m_Client, TargetID, Command, Message, BLOB, ref AckMessage, ref AckBLOB, msTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage, ref byte[] AckBLOB)
        {
            // Uses the DLL.DefTimeOut value current at the time of the call.
            return SendBLOB(TargetID, Command, Message, BLOB, ref AckMessage, ref AckBLOB, *DLL.DefTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage)
        {
            // The acknowledgement BLOB is received into a local and dropped.
            byte[] AckBLOB = null;
            return SendBLOB(TargetID, Command, Message, BLOB, ref AckMessage, ref AckBLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref byte[] AckBLOB)
        {
            // The acknowledgement text is dropped, while the acknowledgement BLOB is still
            // returned through AckBLOB.
            string AckMessage = null;
            return SendBLOB(TargetID, Command, Message, BLOB, ref AckMessage, ref AckBLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB)
        {
            string AckMessage = null;
            // Both acknowledgement parts are dropped: this overload supplies a local AckMessage
            // here, and the next overload supplies a local AckBLOB.
            return SendBLOB(TargetID, Command, Message, BLOB, ref AckMessage);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, byte[] BLOB, ref byte[] AckBLOB)
        {
            // An empty string, not null, is sent as the message text when none is given. Example:
            // SendBLOB(id, 2, data, ref ack) becomes SendBLOB(id, 2, "", data, ref ack), which
            // then gains a local AckMessage and the default timeout before reaching DLL.Send.
            return SendBLOB(TargetID, Command, String.Empty, BLOB, ref AckBLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, byte[] BLOB)
        {
            // Sends an empty message string and drops both acknowledgements.
            return SendBLOB(TargetID, Command, String.Empty, BLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool PostBLOB(string TargetID, uint Command, string Message, byte[] BLOB)
        {
            // PostBLOB and Post share DLL.Post; here the caller's BLOB is passed where Post passes
            // null.
            return DLL.Post((Client*)m_Client, TargetID, Command, Message, BLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool PostBLOB(string TargetID, uint Command, byte[] BLOB)
        {
            // Posts the BLOB with an empty message string.
            return PostBLOB(TargetID, Command, String.Empty, BLOB);
        }
    }

    public partial class FixedClientBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Port">Port to listen on for incoming messages and outgoing responses, if required.</param>
        /// <param name="NbOfChannel">The number of dedicated channel to keep open to service.</param>
        public unsafe FixedClientBase(int Port, int NbOfChannel)
        {
            // Unlike the plain bases, this passes the caller's Port and NbOfChannel to
            // DLL.NewClient unchanged and holds the result as a FixedMessageClient*.
            m_Relay = BUSClientRelay.New(OnAppErrorRelay, OnBusErrorRelay);
            m_Client = (FixedMessageClient*)DLL.NewClient(m_Relay, Port, NbOfChannel);
        }

        /// <summary>
        /// Delegates with one channel, the same count the plain bases always use.
        /// </summary>
        public FixedClientBase(int Port)
            : this(Port, 1)
        {
        }

        private unsafe void ReleaseClient()
        {
            // Same release order as the other bases: the client is freed first, then the relay,
            // and both fields are cleared so a second call does nothing.
            if (m_Client != null) DLL.Release(m_Client);
            if (m_Relay != null) BUSClientRelay.Delete(m_Relay);
            m_Client = null;
            m_Relay = null;
        }

        public unsafe void ConnectTo(string IPAddress)
        {
            // Casts the FixedMessageClient* to Client*, as the other bases do with their own
            // pointer types.
            DLL.ConnectTo((Client*)m_Client, IPAddress);
        }

        public unsafe string GetConnectIPAddress()
        {
            return DLL.GetConnectIPAddress((Client*)m_Client);
        }

        public unsafe void SetSourceID(string SourceID)
        {
            DLL.SetSourceID((Client*)m_Client, SourceID);
        }

        public unsafe string SetUniqueSourceID(string SourceID)
        {
            return DLL.SetUniqueSourceID((Client*)m_Client, SourceID);
        }

        public unsafe string GetSourceID()
        {
            return DLL.GetSourceID((Client*)m_Client);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BUSSetting(uint Command, string Key, string Value)
        {
            return DLL.BUSSetting((Client*)m_Client, Command, Key, Value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsOnline(string TargetID)
        {
            return DLL.IsOnline((Client*)m_Client, TargetID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message, ref string AckMessage, int msTimeOut)
        {
            byte[] AckBLOB = null;
            // As in the other bases, a null BLOB goes to DLL.Send and the acknowledgement BLOB is
            // dropped.
            return DLL.Send((Client*)m_Client, TargetID, Command, Message, null, ref AckMessage, ref AckBLOB, msTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Send(string TargetID, uint Command, string Message, int msTimeOut)
        {
            string AckMessage = null;
            return Send(TargetID, Command, Message, ref AckMessage, msTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message, ref string AckMessage)
        {
            // The default timeout is read through DLL.DefTimeOut at the time of the call.
            return Send(TargetID, Command, Message, ref AckMessage, *DLL.DefTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message)
        {
            return Send(TargetID, Command, Message, *DLL.DefTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Post(string TargetID, uint Command, string Message)
        {
            return DLL.Post((Client*)m_Client, TargetID, Command, Message, null);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Forward(string TargetID, uint Command, string Message)
        {
            return DLL.Forward((Client*)m_Client, TargetID, Command, Message);
        }
    }

    public partial class FixedBlobClientBase : iBLOBClient
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Port">Port to listen on for incoming messages and outgoing responses, if required.</param>
        /// <param name="NbOfChannel">The number of dedicated channel to keep open to service.</param>
        public unsafe FixedBlobClientBase(int Port, int NbOfChannel)
        {
            m_Relay = BUSClientRelay.New(OnAppErrorRelay, OnBusErrorRelay);
            // Passes the caller's port and channel count and holds the result as a
            // FixedBLOBClient*. This is the only base that combines a chosen port with the BLOB
            // calls.
            m_Client = (FixedBLOBClient*)DLL.NewClient(m_Relay, Port, NbOfChannel);
        }

        /// <summary>
        /// Uses one channel by default.
        /// </summary>
        public FixedBlobClientBase(int Port)
            : this(Port, 1)
        {
        }

        private unsafe void ReleaseClient()
        {
            // The client is freed before its relay, then both fields are cleared.
            if (m_Client != null) DLL.Release(m_Client);
            if (m_Relay != null) BUSClientRelay.Delete(m_Relay);
            m_Client = null;
            m_Relay = null;
        }

        public unsafe void ConnectTo(string IPAddress)
        {
            DLL.ConnectTo((Client*)m_Client, IPAddress);
        }

        public unsafe string GetConnectIPAddress()
        {
            return DLL.GetConnectIPAddress((Client*)m_Client);
        }

        public unsafe void SetSourceID(string SourceID)
        {
            DLL.SetSourceID((Client*)m_Client, SourceID);
        }

        public unsafe string SetUniqueSourceID(string SourceID)
        {
            return DLL.SetUniqueSourceID((Client*)m_Client, SourceID);
        }

        public unsafe string GetSourceID()
        {
            return DLL.GetSourceID((Client*)m_Client);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BUSSetting(uint Command, string Key, string Value)
        {
            return DLL.BUSSetting((Client*)m_Client, Command, Key, Value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsOnline(string TargetID)
        {
            return DLL.IsOnline((Client*)m_Client, TargetID);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message, ref string AckMessage, int msTimeOut)
        {
            byte[] AckBLOB = null;
            return DLL.Send((Client*)m_Client, TargetID, Command, Message, null, ref AckMessage, ref AckBLOB, msTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Send(string TargetID, uint Command, string Message, int msTimeOut)
        {
            string AckMessage = null;
            return Send(TargetID, Command, Message, ref AckMessage, msTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message, ref string AckMessage)
        {
            return Send(TargetID, Command, Message, ref AckMessage, *DLL.DefTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Send(string TargetID, uint Command, string Message)
        {
            return Send(TargetID, Command, Message, *DLL.DefTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Post(string TargetID, uint Command, string Message)
        {
            return DLL.Post((Client*)m_Client, TargetID, Command, Message, null);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Forward(string TargetID, uint Command, string Message)
        {
            return DLL.Forward((Client*)m_Client, TargetID, Command, Message);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage, ref byte[] AckBLOB, int msTimeOut)
        {
            // As in BlobClientBase, this is the one SendBLOB that reaches DLL.Send, and every
            // overload below ends here.
            return DLL.Send((Client*)m_Client, TargetID, Command, Message, BLOB, ref AckMessage, ref AckBLOB, msTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage, ref byte[] AckBLOB)
        {
            return SendBLOB(TargetID, Command, Message, BLOB, ref AckMessage, ref AckBLOB, *DLL.DefTimeOut);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage)
        {
            byte[] AckBLOB = null;
            return SendBLOB(TargetID, Command, Message, BLOB, ref AckMessage, ref AckBLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref byte[] AckBLOB)
        {
            string AckMessage = null;
            return SendBLOB(TargetID, Command, Message, BLOB, ref AckMessage, ref AckBLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB)
        {
            string AckMessage = null;
            return SendBLOB(TargetID, Command, Message, BLOB, ref AckMessage);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, byte[] BLOB, ref byte[] AckBLOB)
        {
            // The message text becomes String.Empty, and the acknowledgement BLOB is still
            // returned.
            return SendBLOB(TargetID, Command, String.Empty, BLOB, ref AckBLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBLOB(string TargetID, uint Command, byte[] BLOB)
        {
            return SendBLOB(TargetID, Command, String.Empty, BLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool PostBLOB(string TargetID, uint Command, string Message, byte[] BLOB)
        {
            // Calls the same DLL.Post as Post, but with the caller's BLOB.
            return DLL.Post((Client*)m_Client, TargetID, Command, Message, BLOB);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool PostBLOB(string TargetID, uint Command, byte[] BLOB)
        {
            // Posts the caller's BLOB with an empty message string.
            return PostBLOB(TargetID, Command, String.Empty, BLOB);
        }
    }
#pragma warning restore 1591
}
