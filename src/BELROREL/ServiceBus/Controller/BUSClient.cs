/*
 * Holds the argument types that message, BLOB and error events hand to user handlers, plus one
 * static call that forwards a new default server timeout to DLL. The receivers' OnMessage and
 * OnBLOB calls store each handler as an entry pairing a command with its delegate. When a message
 * arrives, the relays compare the argument's m_Command with each entry's command in turn and call
 * the first match. Argument fields are protected internal, so code in the assembly or in a
 * subclass fills them before dispatch, while handlers mostly get read-only properties.
 */
using System;
using System.Linq;
#pragma warning disable 1591

namespace BELROREL.ServiceBus.Controller
{
    // ***************** BUS Clients Wrapper ******************
    
    // ---------------------------------------------
    // Client Wrapper, Static
    // ---------------------------------------------

    /// <summary>
    /// A Static class for BUS client tools.
    /// </summary>
    public class BUSClient
    {
        /// <summary>
        /// Set the default time to wait for a response from the server.
        /// </summary>
        /// <param name="msTimeOut"> time to wait, in milliseconds.</param>
        /// <returns>Previous value for default.</returns>
        public static int SetDefTimeOut(int msTimeOut)
        {
            // The value is passed through with no range check, so zero or negative timeouts reach
            // DLL.SetDefTimeOut unchanged.
            return DLL.SetDefTimeOut(msTimeOut);
        }
    }

    // ---------------------------------------------
    // Event arguments for messages
    // ---------------------------------------------

    /// <summary>
    /// Argument passed to OnMessage event of message client.
    /// </summary>
    public class EventArgs_BUSMessage : EventArgs
    {
        /// <summary>
        /// The relays compare this value with each registered entry's m_Command to choose which
        /// handler runs.
        /// </summary>
        protected internal uint m_Command;
        protected internal string m_SourceID;
        protected internal string m_TargetID;
        protected internal string m_Message;
        protected internal string m_AckMessage;
        protected internal UInt32 m_ErrorCode;
        /// <summary>
        /// Both constructors set this to null; it is read back, as a boxed ValueType, only through
        /// the property named IntPtr.
        /// </summary>
        protected internal ValueType m_LegacyEventArgs;

        public EventArgs_BUSMessage(uint Command, string SourceID, string TargetID, string Message)
        {
            m_Command = Command;
            m_SourceID = SourceID;
            m_TargetID = TargetID;
            m_Message = Message;
            m_LegacyEventArgs = null;
        }

        /// <summary>
        /// The string fields stay null here, and ToString renders a null as empty text, for example
        /// "SourceID : &lt;&gt;".
        /// </summary>
        public EventArgs_BUSMessage()
        {
            m_Command = 0;
            m_ErrorCode = 0;
            m_LegacyEventArgs = null;
        }

        public uint Command
        {
            get { return m_Command; }
        }

        public string SourceID
        {
            get { return m_SourceID; }
        }

        public string TargetID
        {
            get { return m_TargetID; }
        }

        public string Message
        {
            get { return m_Message; }
        }

        /// <summary>
        /// AckMessage and ErrorCode have setters only, so a handler can write them but only
        /// subclasses or assembly code can read the stored values.
        /// </summary>
        public string AckMessage
        {
            set { m_AckMessage = value; }
        }

        public UInt32 ErrorCode
        {
            set { m_ErrorCode = value; }
        }

        public ValueType IntPtr
        {
            get { return m_LegacyEventArgs; }
        }

        public override string ToString()
        {
            // Message, AckMessage and ErrorCode are left out; only the command and the two IDs are
            // printed.
            return "EventArgs_BUSMessage { Command : " + m_Command.ToString() + ", " +
                        "SourceID : <" + m_SourceID + ">, " +
                        "TargetID : <" + m_TargetID + "> } ";
        }
    }

    /// <summary>
    /// Argument passed to OnMessage event of BLOBclient.
    /// </summary>
    public class EventArgs_BUSBLOB : EventArgs_BUSMessage
    {
        /// <summary>
        /// The BLOB getter returns this array itself, not a copy, so a handler that changes its
        /// bytes changes the argument's data.
        /// </summary>
        protected internal byte[] m_BLOB;
        protected internal byte[] m_AckBLOB;

        /// <summary>
        /// The base parameterless constructor runs first, so Command and ErrorCode start at zero
        /// and the strings at null.
        /// </summary>
        public EventArgs_BUSBLOB()
        {
        }

        public byte[] BLOB
        {
            get
            {
                return m_BLOB;
            }
        }

        public byte[] AckBLOB
        {
            set { m_AckBLOB = value; }
        }
    }

    /// <summary>
    /// Argument passed to OnBusError event of messageReceiver and BLOBreceiver.
    /// </summary>
    public class EventArgs_BUSError : EventArgs
    {
        /// <summary>
        /// The error code here is a signed int, unlike the UInt32 in EventArgs_BUSMessage, and
        /// outside code can only read it.
        /// </summary>
        protected internal int m_ErrorCode;
        protected internal string m_ErrorMessage;
        protected internal uint m_Command;             //!< The command for which the error was triggered.
        protected internal string m_SourceID;             //!< The ID of message source.
        protected internal string m_TargetID;             //!< The ID of the message target.

        public EventArgs_BUSError()
        {
            m_ErrorCode = 0;
            m_Command = 0;
        }

        public uint Command
        {
            get { return m_Command; }
        }

        public string SourceID
        {
            get { return m_SourceID; }
        }

        public string TargetID
        {
            get { return m_TargetID; }
        }

        public int ErrorCode
        {
            get { return m_ErrorCode; }
        }

        public string ErrorMessage
        {
            get { return m_ErrorMessage; }
        }
            
        public override string ToString()
        {
            return "EventArgs_BUSError { Command : " + m_Command.ToString() + ", " +
                        "SourceID : <" + m_SourceID + ">, " +
                        "TargetID : <" + m_TargetID + ">, " +
                        "ErrorCode : " + m_ErrorCode.ToString() + ", " +
                        "Message : <" + m_ErrorMessage + ">" +
                        " }";
        }
    }

    // ---------------------------------------------
    // .NET event management for message processing.
    // ---------------------------------------------

    // messages

    class _BUSMessageEventHandler
    {
        /// <summary>
        /// Fields are set once in the constructor; because the relays stop at the first entry whose
        /// command matches, a second entry for the same command is never called.
        /// </summary>
        public uint m_Command;
        public EventHandler<EventArgs_BUSMessage> m_Handler;

        public _BUSMessageEventHandler(uint Command, EventHandler<EventArgs_BUSMessage> Handler)
        {
            m_Command = Command;
            m_Handler = Handler;
        }
    }

    /// <summary>
    /// FullBusReceiver.OnBLOB and OnBLOBRelay use these entries with the same first-match rule as
    /// the message entries.
    /// </summary>
    class _BUSBLOBEventHandler
    {
        public uint m_Command;
        public EventHandler<EventArgs_BUSBLOB> m_Handler;

        public _BUSBLOBEventHandler(uint Command, EventHandler<EventArgs_BUSBLOB> Handler)
        {
            m_Command = Command;
            m_Handler = Handler;
        }
    }
#pragma warning restore 1591
}
