using System;
using System.Collections.Generic;

namespace BELROREL.ServiceBus.Controller
{
    // ---------------------------------------------
    // Receivin side Wrapper, for messages and BLOB.
    // ---------------------------------------------
#pragma warning disable 1591

    // ---------------------------------------------
    // Receivers (non changing data), can support more (and custom) message events.
    // ---------------------------------------------

    /// <summary>
    /// Variable length messages reception (not BLOB).
    /// </summary>
    public class MessageReceiverBase : BusReceiverBase, iMessageReceiver
    {
        /// <summary>
        /// (ADVANCED) Handler for messages with no registered command.
        /// </summary>
        public EventHandler<EventArgs_BUSMessage> OnMessageNoResponse;

        /// <summary>
        /// Duplicate commands are allowed, but only the first handler registered for a command is
        /// ever called.
        /// </summary>
        List<_BUSMessageEventHandler> _OnMessage;       //!< Event registry, add event handler/delegate (managed memory).

        /// <summary>
        /// Message event. Replace if the given Command need to access extra content of 'arg'.
        /// </summary>
        /// <param name="arg">Event arg, containing a copy of the relevant data.</param>
        protected virtual void OnBUSMessage(EventArgs_BUSMessage arg)
        {
        }

        /// <summary>
        /// Register a command and handler for a received BUS message. 
        /// <remark>Use .NET 'delegate'.</remark>
        /// </summary>
        /// <param name="Command">Command to listen for.</param>
        /// <param name="Handler">Event handler.</param> 
        public void OnMessage(uint Command, EventHandler<EventArgs_BUSMessage> Handler)
        {
            // Registration replaces the registry with a copy, so that a wait thread dispatching
            // meanwhile keeps the list it started with. There is no check for duplicates; a second
            // handler for the same command will never run.
            lock (this) _OnMessage = new List<_BUSMessageEventHandler>(_OnMessage) { new _BUSMessageEventHandler(Command, Handler) };
        }

        /// <summary>
        /// Dispatch a received message to the first handler registered for its command.
        /// </summary>
        /// <param name="arg">The received message.</param>
        protected void OnMessageRelay(EventArgs_BUSMessage arg)
        {
            // The virtual hook runs before any registered handler and for every message, whether
            // or not its command is registered.
            OnBUSMessage(arg);          //!< virtual 
            // A linear scan that stops at the first match, so registration order decides which
            // handler wins.
            foreach ( var e in _OnMessage)
            {
                    if (e.m_Command == arg.m_Command)
                    {
                        e.m_Handler(null, arg);
                        return;
                    }
            }
            // Reached only when no registered entry matches the command.
            if (OnMessageNoResponse != null) OnMessageNoResponse(null, arg);
        }

        public MessageReceiverBase()
        {
            bool created = false;
            // If creating the list fails, the base releases its native receiver before the
            // exception leaves the constructor.
            try
            {
                _OnMessage = new List<_BUSMessageEventHandler>();
                SetMessageRelay(OnMessageRelay);
                created = true;
            }
            finally
            {
                if (!created) base.Dispose(true);
            }
        }
    }

    /// <summary>
    /// BLOB receiver supporting message events.
    /// </summary>
    public class BlobReceiverWithMessages : BlobReceiverBase, iMessageReceiver
    {
        /// <summary>
        /// (ADVANCED) Handler for messages with no registered command.
        /// </summary>
        public EventHandler<EventArgs_BUSMessage> OnMessageNoResponse;

        List<_BUSMessageEventHandler> _OnMessage;       //!< Event registry, add event handler/delegate (managed memory).

        /// <summary>
        /// Message event. Replace if the given Command need to access extra content of 'arg'.
        /// </summary>
        /// <param name="arg">Event arg, containing a copy of the relevant data.</param>
        protected virtual void OnBUSMessage(EventArgs_BUSMessage arg)
        {
        }

        /// <summary>
        /// Register a command and handler for a received BUS message. 
        /// </summary>
        /// <param name="Command">Command to listen for.</param>
        /// <param name="Handler">Event handler.</param> 
        public void OnMessage(uint Command, EventHandler<EventArgs_BUSMessage> Handler)
        {
            // Same copy and first-match rule as in MessageReceiverBase: a later duplicate never fires.
            lock (this) _OnMessage = new List<_BUSMessageEventHandler>(_OnMessage) { new _BUSMessageEventHandler(Command, Handler) };
        }

        public BlobReceiverWithMessages()
        {
            bool created = false;
            // On failure, the base disposes the native receiver it has already created.
            try
            {
                _OnMessage = new List<_BUSMessageEventHandler>();
                SetMessageRelay(OnMessageRelay);
                created = true;
            }
            finally
            {
                if (!created) base.Dispose(true);
            }
        }

        /// <summary>
        /// Same dispatch order: the virtual hook first, then the first matching handler, otherwise
        /// the fallback.
        /// </summary>
        protected void OnMessageRelay(EventArgs_BUSMessage arg)
        {
            OnBUSMessage(arg);
            foreach (var e in _OnMessage)
            {
                if (e.m_Command == arg.m_Command)
                {
                    e.m_Handler(null, arg);
                    return;
                }
            }
            if (OnMessageNoResponse != null) OnMessageNoResponse(null, arg);
        }
    }

    /// <summary>
    /// BLOB receiver.
    /// </summary>
    public class FullBusReceiver : BlobReceiverWithMessages, iBLOBReceiver
    {
        /// <summary>
        /// No event for commad, BLOB.
        /// </summary>
        public EventHandler<EventArgs_BUSBLOB> OnBLOBNoResponse;

        /// <summary>
        /// A separate registry from the message handlers, so the same command number can have both
        /// a message handler and a BLOB handler.
        /// </summary>
        List<_BUSBLOBEventHandler> _OnBLOB;       //!< Event registry, add event handler/delegate (managed memory).

        /// <summary>
        /// Register a command and handler for a received BUS message. 
        /// <remark>Use .NET 'delegate'.</remark>
        /// </summary>
        /// <param name="Command">Command to listen for.</param>
        /// <param name="Handler">Event handler.</param> 
        public void OnBLOB(uint Command, EventHandler<EventArgs_BUSBLOB> Handler)
        {
            lock (this) _OnBLOB = new List<_BUSBLOBEventHandler>(_OnBLOB) { new _BUSBLOBEventHandler(Command, Handler) };
        }

        /// <summary>
        /// BLOB event. Replace if the given Command need to access extra content of 'arg'.
        /// </summary>
        /// <param name="arg">Event arg, containing a copy of the relevant data.</param>
        protected virtual void OnBUSBLOB(EventArgs_BUSBLOB arg)
        {
        }

        public FullBusReceiver() : base()
        {
            bool created = false;
            // base.Dispose here releases the native receiver if creating the BLOB list fails.
            try
            {
                _OnBLOB = new List<_BUSBLOBEventHandler>();
                SetBLOBRelay(OnBLOBRelay);
                created = true;
            }
            finally
            {
                if (!created) base.Dispose(true);
            }
        }

        protected void OnBLOBRelay(EventArgs_BUSBLOB arg)
        {
            OnBUSBLOB(arg);             //!< virtual call "derrived class" version.
            // First match wins, so registration order decides which handler runs.
            foreach (var e in _OnBLOB)
            {
                if (e.m_Command == arg.m_Command)
                {
                    e.m_Handler(null, arg);
                    return;
                }
            }
            // Called only when no BLOB handler matches the command.
            if (OnBLOBNoResponse != null) OnBLOBNoResponse(null, arg);
        }
    }

    /// <summary>
    /// Fixed length messages reception.
    /// </summary>
    public class FixedMessageReceiverWrapper : FixedMessageReceiverBase, iMessageReceiver
    {
        /// <summary>
        /// (ADVANCED) Handler for messages with no registered command.
        /// </summary>
        public EventHandler<EventArgs_BUSMessage> OnMessageNoResponse;

        List<_BUSMessageEventHandler> _OnMessage;       //!< Event registry, add event handler/delegate (managed memory).

        /// <summary>
        /// Message event. Replace if the given Command need to access extra content of 'arg'.
        /// </summary>
        /// <param name="arg">Event arg, containing a copy of the relevant data.</param>
        protected virtual void OnBUSMessage(EventArgs_BUSMessage arg)
        {
        }

        /// <summary>
        /// Register a command and handler for a received BUS message. 
        /// </summary>
        /// <param name="Command">Command to listen for.</param>
        /// <param name="Handler">Event handler.</param> 
        public void OnMessage(uint Command, EventHandler<EventArgs_BUSMessage> Handler)
        {
            lock (this) _OnMessage = new List<_BUSMessageEventHandler>(_OnMessage) { new _BUSMessageEventHandler(Command, Handler) };
        }

        /// <summary>
        /// Same dispatch order: the hook, then the first matching handler, otherwise
        /// OnMessageNoResponse.
        /// </summary>
        protected void OnMessageRelay(EventArgs_BUSMessage arg)
        {
            OnBUSMessage(arg);
            foreach (var e in _OnMessage)
            {
                if (e.m_Command == arg.m_Command)
                {
                    e.m_Handler(null, arg);
                    return;
                }
            }
            if (OnMessageNoResponse != null) OnMessageNoResponse(null, arg);
        }

        public FixedMessageReceiverWrapper(int Port, int NbOfChannel) : base(Port, NbOfChannel)
        {
            bool created = false;
            // Releases the native receiver if the list cannot be created.
            try
            {
                _OnMessage = new List<_BUSMessageEventHandler>();
                SetMessageRelay(OnMessageRelay);
                created = true;
            }
            finally
            {
                if (!created) base.Dispose(true);
            }
        }

        public FixedMessageReceiverWrapper(int Port) : base(Port)
        {
            bool created = false;
            // Same cleanup on failure as the two-argument constructor.
            try
            {
                _OnMessage = new List<_BUSMessageEventHandler>();
                SetMessageRelay(OnMessageRelay);
                created = true;
            }
            finally
            {
                if (!created) base.Dispose(true);
            }
        }
    }
#pragma warning restore 1591
}
