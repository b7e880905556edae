using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace BELROREL.ServiceBus.Controller
{
    // ---------------------------------------------
    // Native side of the wrapper: the receivers, and the relays that carry the BUS calls to the
    // managed delegates.
    // ---------------------------------------------

    /// <summary>
    /// Native receivers of the wrapper, made by DLL.NewReceiver.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct MyMessageReceiver
    {
        private long m_raw;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct MyBLOBReceiver
    {
        private long m_raw;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct MyFixedMessageReceiver
    {
        private long m_raw;
    }

    /// <summary>
    /// Client relay, in native memory: holds the client's two error delegates as GC handles, for
    /// the BUS to call.
    /// </summary>
    public unsafe struct BUSClientRelay
    {
        private IntPtr m_AppError;          //!< _ErrorDelegate for the errors a handler returns.
        private IntPtr m_BusError;          //!< _ErrorDelegate for the errors of the BUS.

        internal static BUSClientRelay* New(_ErrorDelegate AppError, _ErrorDelegate BusError)
        {
            // AllocHGlobal leaves the block unzeroed. That is fine here because both fields are
            // assigned before the pointer is returned.
            BUSClientRelay* Relay = (BUSClientRelay*)Marshal.AllocHGlobal(sizeof(BUSClientRelay));
            Relay->m_AppError = Root(AppError);
            Relay->m_BusError = Root(BusError);
            return Relay;
        }

        /// <summary>
        /// The handles are read and freed before the block itself, since after FreeHGlobal the
        /// fields can no longer be read. Each relay takes exactly one Delete.
        /// </summary>
        internal static void Delete(BUSClientRelay* Relay)
        {
            Unroot(Relay->m_AppError);
            Unroot(Relay->m_BusError);
            Marshal.FreeHGlobal((IntPtr)Relay);
        }

        internal void AppError(int ErrorCode, string ErrorMessage, uint Command, string SourceID, string TargetID)
        {
            Raise(m_AppError, ErrorCode, ErrorMessage, Command, SourceID, TargetID);
        }

        internal void BusError(int ErrorCode, string ErrorMessage, uint Command, string SourceID, string TargetID)
        {
            Raise(m_BusError, ErrorCode, ErrorMessage, Command, SourceID, TargetID);
        }

        /// <summary>
        /// A null delegate at New leaves a zero handle, and FromIntPtr throws on it. The delegate
        /// runs on the calling thread, before the caller goes on.
        /// </summary>
        private static void Raise(IntPtr Handler, int ErrorCode, string ErrorMessage, uint Command, string SourceID, string TargetID)
        {
            EventArgs_BUSError arg = new EventArgs_BUSError();
            arg.m_ErrorCode = ErrorCode;
            arg.m_ErrorMessage = ErrorMessage;
            arg.m_Command = Command;
            arg.m_SourceID = SourceID;
            arg.m_TargetID = TargetID;
            ((_ErrorDelegate)GCHandle.FromIntPtr(Handler).Target)(arg);
        }

        /// <summary>
        /// A GC handle on the delegate, as a native value; zero for none.
        /// </summary>
        internal static IntPtr Root(Delegate Handler)
        {
            // A normal handle keeps the delegate from being collected while only native memory
            // refers to it. Each Root needs exactly one Unroot.
            return Handler == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(Handler));
        }

        internal static void Unroot(IntPtr Handle)
        {
            // Zero stands for "no delegate", so a null passed to Root round-trips without a
            // handle.
            if (Handle != IntPtr.Zero) GCHandle.FromIntPtr(Handle).Free();
        }
    }

    /// <summary>
    /// Receiver relay, in native memory: holds the receiver's message, BLOB and server event
    /// delegates as GC handles, for the BUS to call.
    /// </summary>
    public unsafe struct BUSReceiverRelay
    {
        private IntPtr m_Message;           //!< _MessageDelegate, handed on by the derived receiver.
        private IntPtr m_BLOB;              //!< _BLOBDelegate, handed on by a BLOB receiver.
        private IntPtr m_Heartbeat;
        private IntPtr m_ServerGlitch;
        private IntPtr m_ServerOffline;
        private IntPtr m_ServerOnline;
        private IntPtr m_ServerRecovered;

        internal static BUSReceiverRelay* New(_VoidVoidDelegate Heartbeat, _VoidVoidDelegate ServerGlitch, _VoidVoidDelegate ServerOffline,
                                              _VoidVoidDelegate ServerOnline, _VoidVoidDelegate ServerRecovered)
        {
            // AllocHGlobal does not zero the block. The zeroing below matters because m_Message
            // and m_BLOB are set only later, if ever, and Delete and Message read zero as "none";
            // without it they would act on whatever bytes were left there.
            BUSReceiverRelay* Relay = (BUSReceiverRelay*)Marshal.AllocHGlobal(sizeof(BUSReceiverRelay));
            *Relay = new BUSReceiverRelay();
            Relay->m_Heartbeat = BUSClientRelay.Root(Heartbeat);
            Relay->m_ServerGlitch = BUSClientRelay.Root(ServerGlitch);
            Relay->m_ServerOffline = BUSClientRelay.Root(ServerOffline);
            Relay->m_ServerOnline = BUSClientRelay.Root(ServerOnline);
            Relay->m_ServerRecovered = BUSClientRelay.Root(ServerRecovered);
            return Relay;
        }

        /// <summary>
        /// Fields that were never set are zero and are skipped by Unroot.
        /// </summary>
        internal static void Delete(BUSReceiverRelay* Relay)
        {
            BUSClientRelay.Unroot(Relay->m_Message);
            BUSClientRelay.Unroot(Relay->m_BLOB);
            BUSClientRelay.Unroot(Relay->m_Heartbeat);
            BUSClientRelay.Unroot(Relay->m_ServerGlitch);
            BUSClientRelay.Unroot(Relay->m_ServerOffline);
            BUSClientRelay.Unroot(Relay->m_ServerOnline);
            BUSClientRelay.Unroot(Relay->m_ServerRecovered);
            Marshal.FreeHGlobal((IntPtr)Relay);
        }

        /// <summary>
        /// Call this only through the relay pointer. On a copy, the old handle is freed while the
        /// native block still holds it, and the new handle lands in the copy.
        /// </summary>
        internal void SetMessageDelegate(_MessageDelegate Handler)
        {
            BUSClientRelay.Unroot(m_Message);
            m_Message = BUSClientRelay.Root(Handler);
        }

        internal void SetBLOBDelegate(_BLOBDelegate Handler)
        {
            BUSClientRelay.Unroot(m_BLOB);
            m_BLOB = BUSClientRelay.Root(Handler);
        }

        /// <summary>
        /// Hands a message to the BLOB delegate where a BLOB came and one is set, else to the message
        /// delegate (a BLOB is then dropped), and hands the handler's reply back to the BUS.
        /// </summary>
        internal void Message(uint Command, string SourceID, string TargetID, string Message, byte[] BLOB,
                              ref string AckMessage, ref byte[] AckBLOB, ref uint ErrorCode)
        {
            EventArgs_BUSMessage arg;
            // The BLOB path needs both a BLOB and a BLOB delegate. Otherwise the message delegate
            // gets the text alone, AckBLOB is never assigned, and the caller's value stays.
            if (BLOB != null && m_BLOB != IntPtr.Zero)
            {
                EventArgs_BUSBLOB blob = new EventArgs_BUSBLOB();
                blob.m_Command = Command;
                blob.m_SourceID = SourceID;
                blob.m_TargetID = TargetID;
                blob.m_Message = Message;
                blob.m_BLOB = BLOB;
                ((_BLOBDelegate)GCHandle.FromIntPtr(m_BLOB).Target)(blob);
                AckBLOB = blob.m_AckBLOB;
                // The BLOB arguments are also message arguments, so the ack text and error code
                // below are read from the same object on either path.
                arg = blob;
            }
            else if (m_Message != IntPtr.Zero)
            {
                arg = new EventArgs_BUSMessage(Command, SourceID, TargetID, Message);
                ((_MessageDelegate)GCHandle.FromIntPtr(m_Message).Target)(arg);
            }
            else return;
            // Reached only when a delegate ran. With neither set, the method returned above and
            // left AckMessage, AckBLOB and ErrorCode as the caller passed them.
            AckMessage = arg.m_AckMessage;
            ErrorCode = arg.m_ErrorCode;
        }

        internal void Heartbeat()
        {
            Call(m_Heartbeat);
        }

        internal void ServerGlitch()
        {
            Call(m_ServerGlitch);
        }

        internal void ServerOffline()
        {
            Call(m_ServerOffline);
        }

        internal void ServerOnline()
        {
            Call(m_ServerOnline);
        }

        internal void ServerRecovered()
        {
            Call(m_ServerRecovered);
        }

        /// <summary>
        /// A server event whose delegate was null at New has a zero handle here, and
        /// GCHandle.FromIntPtr throws on zero.
        /// </summary>
        private static void Call(IntPtr Handler)
        {
            ((_VoidVoidDelegate)GCHandle.FromIntPtr(Handler).Target)();
        }
    }
#pragma warning restore 1591
}
