// STAND-IN, not the real thing: the native BUS library and the BUS server behind it can't be had
// here, so this file replaces both, in this process. Each connect address names one bus; endpoints
// hold source IDs on it, receivers queue what is sent to them and hand it to their relay from their
// wait threads. There is no transport: Port and TCP_NODELAY change nothing, and NbOfChannel is the
// number of wait threads that a receiver runs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using BELROREL.ServiceBus.Controller;

/// <summary>
/// Native shells of the library's objects: their state is kept by DLL, keyed by their address.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Client
{
    private long m_raw;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct BaseReceiver
{
    private long m_raw;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct MessageClient
{
    private long m_raw;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct BLOBClient
{
    private long m_raw;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct FixedMessageClient
{
    private long m_raw;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct FixedBLOBClient
{
    private long m_raw;
}

/// <summary>
/// Entry points of the native BUS library. A <code>void *</code> takes a client or a receiver.
/// </summary>
public static unsafe class DLL
{
    /// <summary>
    /// Process-wide default time-out, in milliseconds.
    /// </summary>
    public static readonly int* DefTimeOut = NewDefTimeOut();

    static readonly object s_Lock = new object();                                          //!< Guards every bus, endpoint and queue; pulsed on each change.
    static readonly Dictionary<string, Bus> s_Buses = new Dictionary<string, Bus>();       //!< Buses by connect address.
    static readonly Dictionary<IntPtr, Endpoint> s_Endpoints = new Dictionary<IntPtr, Endpoint>();
    static readonly string[] s_Errors = { null, "Not connected to the BUS.", "Target not on the BUS.",
                                          "Target not subscribed to the command.", "Time-out waiting for the acknowledgement." };

    class Bus
    {
        public string m_Address;
        public Dictionary<string, Endpoint> m_Holders = new Dictionary<string, Endpoint>();       //!< Endpoint holding each source ID.
        public Dictionary<(uint, string), string> m_Settings = new Dictionary<(uint, string), string>();
        public List<Letter> m_Kept = new List<Letter>();                                          //!< Forwarded to IDs that no one holds yet.
    }

    class Endpoint
    {
        public Bus m_Bus;                   //!< null when not connected.
        public string m_SourceID;
        public bool m_TcpNoDelay;
        public BUSClientRelay* m_ClientRelay;
    }

    class ReceiverEndpoint : Endpoint
    {
        public BUSReceiverRelay* m_Relay;
        public int m_NbOfChannel;
        public HashSet<uint> m_Commands = new HashSet<uint>();
        public Queue<Letter> m_Queue = new Queue<Letter>();
        public Thread[] m_Threads;          //!< null when not waiting.
        public int m_Generation;            //!< Changed by StopWait, which ends the threads of the generation before.
    }

    class Letter
    {
        public uint m_Command;
        public string m_SourceID;
        public string m_TargetID;
        public string m_Message;
        public byte[] m_BLOB;
        public bool m_Replied;
        public string m_AckMessage;
        public byte[] m_AckBLOB;
        public uint m_ErrorCode;
    }

    static int* NewDefTimeOut()
    {
        int* TimeOut = (int*)Marshal.AllocHGlobal(sizeof(int));
        *TimeOut = 5000;
        return TimeOut;
    }

    public static int SetDefTimeOut(int msTimeOut)
    {
        return Interlocked.Exchange(ref *DefTimeOut, msTimeOut);
    }

    public static Client* NewClient(BUSClientRelay* Relay, int Port, int NbOfChannel)
    {
        return (Client*)Add(new Endpoint { m_ClientRelay = Relay });
    }

    public static BaseReceiver* NewReceiver(BUSReceiverRelay* Relay, int Port, int NbOfChannel)
    {
        return (BaseReceiver*)Add(new ReceiverEndpoint { m_Relay = Relay, m_NbOfChannel = Math.Max(1, NbOfChannel) });
    }

    public static void Release(void* Native)
    {
        Endpoint e = Find(Native);
        if (e is ReceiverEndpoint) StopWait((BaseReceiver*)Native);
        lock (s_Lock)
        {
            Unhold(e);
            e.m_Bus = null;
            s_Endpoints.Remove((IntPtr)Native);
        }
        Marshal.FreeHGlobal((IntPtr)Native);
    }

    public static void ConnectTo(void* Native, string IPAddress)
    {
        Endpoint e = Find(Native);
        bool wasConnected, connected;
        lock (s_Lock)
        {
            wasConnected = e.m_Bus != null;
            Unhold(e);
            e.m_Bus = null;
            connected = !string.IsNullOrEmpty(IPAddress);
            if (connected)
            {
                if (!s_Buses.TryGetValue(IPAddress, out e.m_Bus)) s_Buses.Add(IPAddress, e.m_Bus = new Bus { m_Address = IPAddress });
                Hold(e);
            }
            Monitor.PulseAll(s_Lock);
        }
        ReceiverEndpoint r = e as ReceiverEndpoint;
        if (r == null) return;
        if (!connected)
        {
            if (wasConnected) r.m_Relay->ServerOffline();
        }
        else if (wasConnected)
        {
            // The link is dropped and made again.
            r.m_Relay->ServerGlitch();
            r.m_Relay->ServerRecovered();
        }
        else r.m_Relay->ServerOnline();
    }

    public static string GetConnectIPAddress(void* Native)
    {
        lock (s_Lock) return Find(Native).m_Bus?.m_Address;
    }

    public static void SetSourceID(void* Native, string SourceID)
    {
        lock (s_Lock)
        {
            Endpoint e = Find(Native);
            Unhold(e);
            e.m_SourceID = SourceID;
            Hold(e);
        }
    }

    public static string SetUniqueSourceID(void* Native, string SourceID)
    {
        lock (s_Lock)
        {
            Endpoint e = Find(Native);
            string id = SourceID;
            Endpoint holder;
            for (int n = 1; e.m_Bus != null && e.m_Bus.m_Holders.TryGetValue(id, out holder) && holder != e; n++)
                id = SourceID + "_" + n;
            SetSourceID(Native, id);
            return id;
        }
    }

    public static string GetSourceID(void* Native)
    {
        lock (s_Lock) return Find(Native).m_SourceID;
    }

    public static bool BUSSetting(void* Native, uint Command, string Key, string Value)
    {
        lock (s_Lock)
        {
            Bus bus = Find(Native).m_Bus;
            if (bus == null) return false;
            bus.m_Settings[(Command, Key)] = Value;
            return true;
        }
    }

    public static bool SetTcpNoDelay(void* Native, bool bSet)
    {
        lock (s_Lock)
        {
            Endpoint e = Find(Native);
            bool previous = e.m_TcpNoDelay;
            e.m_TcpNoDelay = bSet;
            return previous;
        }
    }

    public static bool Subscribe(BaseReceiver* Receiver, uint Command, int msTimeOut)
    {
        lock (s_Lock)
        {
            ReceiverEndpoint r = (ReceiverEndpoint)Find(Receiver);
            r.m_Commands.Add(Command);
            return WaitFor(() => r.m_Bus != null, msTimeOut);
        }
    }

    public static void StartWait(BaseReceiver* Receiver)
    {
        lock (s_Lock)
        {
            ReceiverEndpoint r = (ReceiverEndpoint)Find(Receiver);
            if (r.m_Threads != null) return;
            int generation = r.m_Generation;
            r.m_Threads = new Thread[r.m_NbOfChannel];
            for (int i = 0; i < r.m_Threads.Length; i++)
            {
                r.m_Threads[i] = new Thread(() => Wait(r, generation)) { IsBackground = true };
                r.m_Threads[i].Start();
            }
        }
    }

    public static void StopWait(BaseReceiver* Receiver)
    {
        Thread[] threads;
        lock (s_Lock)
        {
            ReceiverEndpoint r = (ReceiverEndpoint)Find(Receiver);
            threads = r.m_Threads;
            r.m_Threads = null;
            r.m_Generation++;
            Monitor.PulseAll(s_Lock);
        }
        if (threads == null) return;
        foreach (Thread t in threads)
            if (t != Thread.CurrentThread) t.Join();
    }

    public static bool IsOnline(Client* Client, string TargetID)
    {
        lock (s_Lock)
        {
            Bus bus = Find(Client).m_Bus;
            return bus != null && bus.m_Holders.ContainsKey(TargetID);
        }
    }

    public static bool Send(Client* Client, string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage, ref byte[] AckBLOB, int msTimeOut)
    {
        Endpoint c = Find(Client);
        Letter l = new Letter { m_TargetID = TargetID, m_Command = Command, m_Message = Message, m_BLOB = BLOB };
        int code;
        lock (s_Lock)
        {
            code = Route(c, l, false);
            if (code == 0 && !WaitFor(() => l.m_Replied, msTimeOut)) code = 4;
        }
        if (code != 0) return Report(c, l, code);
        AckMessage = l.m_AckMessage;
        AckBLOB = l.m_AckBLOB;
        if (l.m_ErrorCode == 0) return true;
        c.m_ClientRelay->AppError((int)l.m_ErrorCode, l.m_AckMessage, Command, l.m_SourceID, TargetID);
        return false;
    }

    public static bool Post(Client* Client, string TargetID, uint Command, string Message, byte[] BLOB)
    {
        Endpoint c = Find(Client);
        Letter l = new Letter { m_TargetID = TargetID, m_Command = Command, m_Message = Message, m_BLOB = BLOB };
        return Report(c, l, Route(c, l, false));
    }

    public static bool Forward(Client* Client, string TargetID, uint Command, string Message)
    {
        Endpoint c = Find(Client);
        Letter l = new Letter { m_TargetID = TargetID, m_Command = Command, m_Message = Message };
        return Report(c, l, Route(c, l, true));
    }

    static void* Add(Endpoint Endpoint)
    {
        IntPtr Native = Marshal.AllocHGlobal(sizeof(Client));
        lock (s_Lock) s_Endpoints.Add(Native, Endpoint);
        return (void*)Native;
    }

    static Endpoint Find(void* Native)
    {
        lock (s_Lock) return s_Endpoints[(IntPtr)Native];
    }

    /// <summary>
    /// Registers the endpoint under its ID on its bus, and hands a receiver what was kept for that ID.
    /// </summary>
    static void Hold(Endpoint e)
    {
        if (e.m_Bus == null || string.IsNullOrEmpty(e.m_SourceID)) return;
        e.m_Bus.m_Holders[e.m_SourceID] = e;
        ReceiverEndpoint r = e as ReceiverEndpoint;
        if (r == null) return;
        foreach (Letter l in e.m_Bus.m_Kept.FindAll(k => k.m_TargetID == e.m_SourceID)) r.m_Queue.Enqueue(l);
        e.m_Bus.m_Kept.RemoveAll(k => k.m_TargetID == e.m_SourceID);
        Monitor.PulseAll(s_Lock);
    }

    static void Unhold(Endpoint e)
    {
        Endpoint holder;
        if (e.m_Bus != null && e.m_SourceID != null && e.m_Bus.m_Holders.TryGetValue(e.m_SourceID, out holder) && holder == e)
            e.m_Bus.m_Holders.Remove(e.m_SourceID);
    }

    /// <summary>
    /// Waits on s_Lock, which the caller holds, until Done is true or msTimeOut ms have passed.
    /// </summary>
    static bool WaitFor(Func<bool> Done, int msTimeOut)
    {
        long end = Environment.TickCount64 + msTimeOut;
        while (!Done())
        {
            long left = end - Environment.TickCount64;
            if (left <= 0) return false;
            Monitor.Wait(s_Lock, (int)left);
        }
        return true;
    }

    /// <summary>
    /// Queues the letter to the receiver that holds its target and has subscribed to its command,
    /// or with Keep, keeps it on the bus while no endpoint holds the target.
    /// </summary>
    /// <returns>0, else the BUS error code.</returns>
    static int Route(Endpoint Sender, Letter Letter, bool Keep)
    {
        lock (s_Lock)
        {
            Bus bus = Sender.m_Bus;
            if (bus == null) return 1;
            Letter.m_SourceID = Sender.m_SourceID;
            Endpoint holder;
            if (!bus.m_Holders.TryGetValue(Letter.m_TargetID, out holder))
            {
                if (!Keep) return 2;
                bus.m_Kept.Add(Letter);
                return 0;
            }
            ReceiverEndpoint r = holder as ReceiverEndpoint;
            if (r == null || !r.m_Commands.Contains(Letter.m_Command)) return 3;
            r.m_Queue.Enqueue(Letter);
            Monitor.PulseAll(s_Lock);
            return 0;
        }
    }

    /// <summary>
    /// Raises the sender's BusError for a non-zero code.
    /// </summary>
    /// <returns>true when there is no error.</returns>
    static bool Report(Endpoint Sender, Letter Letter, int Code)
    {
        if (Code == 0) return true;
        Sender.m_ClientRelay->BusError(Code, s_Errors[Code], Letter.m_Command, Sender.m_SourceID, Letter.m_TargetID);
        return false;
    }

    /// <summary>
    /// A wait thread: hands each queued letter to the relay, outside the lock, and a heartbeat after
    /// DefTimeOut ms with none; ends when StopWait changes the generation.
    /// </summary>
    static void Wait(ReceiverEndpoint r, int Generation)
    {
        while (true)
        {
            Letter l = null;
            lock (s_Lock)
            {
                WaitFor(() => r.m_Generation != Generation || r.m_Queue.Count > 0, *DefTimeOut);
                if (r.m_Generation != Generation) return;
                if (r.m_Queue.Count > 0) l = r.m_Queue.Dequeue();
            }
            if (l == null)
            {
                r.m_Relay->Heartbeat();
                continue;
            }
            r.m_Relay->Message(l.m_Command, l.m_SourceID, l.m_TargetID, l.m_Message, l.m_BLOB, ref l.m_AckMessage, ref l.m_AckBLOB, ref l.m_ErrorCode);
            lock (s_Lock)
            {
                l.m_Replied = true;
                Monitor.PulseAll(s_Lock);
            }
        }
    }
}
