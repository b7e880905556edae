/*
 * Runs the BUS wrapper end to end in one process. Each test uses a bus address made from a fresh
 * GUID, so its holders, kept letters and settings are its own. Receiver and Client build the usual
 * pair: a receiver that holds an ID and is subscribed to commands, and a client that holds the ID
 * "client". WithDefTimeOut swaps the process-wide default time-out for the length of one test. The
 * tests check delivery through the wait threads, the BUS error codes set by DLL.Route and by
 * Send's time-out, handler error codes, dispatch order, BLOB routing, server events and disposal.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using BELROREL.ServiceBus.Controller;
using Xunit;

// Each bus and the default time-out are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BELROREL.ServiceBus.Controller.Tests
{
    public class BusTests
    {
        /// <summary>
        /// Tests subscribe receivers to Echo. Other is either left unsubscribed, so that Route
        /// returns code 3, or subscribed with no handler, to reach the no-response events.
        /// </summary>
        const uint Echo = 1;
        const uint Other = 2;
        /// <summary>
        /// Upper bound for waits that should succeed; waits that must see nothing use 300 ms
        /// instead.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        /// <summary>A bus of its own for each test.</summary>
        readonly string m_Bus = "bus-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// Gives a receiver that holds ID on this test's bus and is subscribed to Commands, but is
        /// not yet waiting, so letters queue until the test calls StartWait. It is connected before
        /// subscribing, so DLL.Subscribe finds m_Bus set and returns true without waiting.
        /// </summary>
        BUSMessageReceiver Receiver(string ID, params uint[] Commands)
        {
            BUSMessageReceiver receiver = new BUSMessageReceiver();
            receiver.ConnectTo(m_Bus);
            receiver.SetSourceID(ID);
            foreach (uint command in Commands) Assert.True(receiver.Subscribe(command));
            return receiver;
        }

        /// <summary>
        /// The optional lists collect OnBusError and OnAppError arguments. DLL raises them on the
        /// thread that called Send, Post or Forward, so a test can read the lists right after the
        /// call.
        /// </summary>
        BUSMessageClient Client(List<EventArgs_BUSError> BusErrors = null, List<EventArgs_BUSError> AppErrors = null)
        {
            BUSMessageClient client = new BUSMessageClient();
            client.ConnectTo(m_Bus);
            client.SetSourceID("client");
            if (BusErrors != null) client.OnBusError += (s, e) => BusErrors.Add(e);
            if (AppErrors != null) client.OnAppError += (s, e) => AppErrors.Add(e);
            return client;
        }

        /// <summary>
        /// SetDefTimeOut returns the value it replaces, so the finally block both restores the old
        /// time-out and checks that nothing changed it while Test ran.
        /// </summary>
        static void WithDefTimeOut(int msTimeOut, Action Test)
        {
            int previous = BUSClient.SetDefTimeOut(msTimeOut);
            try
            {
                Test();
            }
            finally
            {
                Assert.Equal(msTimeOut, BUSClient.SetDefTimeOut(previous));
            }
        }

        // Default time-out.
        [Fact]
        public void DefaultTimeOutBoundsSubscribeOnAReceiverThatIsNotConnected()
        {
            // With no bus, DLL.Subscribe waits for m_Bus until its time-out and returns false. The
            // range checks that a Subscribe with no time-out given is bounded by the 200 ms
            // default.
            WithDefTimeOut(200, () =>
            {
                using BUSMessageReceiver receiver = new BUSMessageReceiver();
                Stopwatch watch = Stopwatch.StartNew();
                Assert.False(receiver.Subscribe(Echo));
                Assert.InRange(watch.ElapsedMilliseconds, 150, 3000);
            });
        }

        // Connecting and IDs.
        [Fact]
        public void ClientsAndReceiversConnectAndTakeIDs()
        {
            using BUSMessageReceiver first = new BUSMessageReceiver();
            using BUSMessageReceiver second = new BUSMessageReceiver();
            using BUSMessageClient client = new BUSMessageClient();
            // Before ConnectTo the endpoint has no bus, so the address is null and BUSSetting
            // stores nothing and returns false.
            Assert.Null(client.GetConnectIPAddress());
            Assert.False(client.BUSSetting(Echo, "key", "value"));
            client.ConnectTo(m_Bus);
            Assert.Equal(m_Bus, client.GetConnectIPAddress());
            Assert.True(client.BUSSetting(Echo, "key", "value"));

            first.ConnectTo(m_Bus);
            second.ConnectTo(m_Bus);
            // SetUniqueSourceID keeps an ID that its own endpoint already holds, so first gets
            // "server" twice. For second, "server" is held by another endpoint, so the loop tries
            // "server_1", the first free suffix.
            Assert.Equal("server", first.SetUniqueSourceID("server"));
            Assert.Equal("server", first.SetUniqueSourceID("server"));
            Assert.Equal("server_1", second.SetUniqueSourceID("server"));
            Assert.Equal("server_1", second.GetSourceID());

            // SetTcpNoDelay returns the previous flag, which starts false for every endpoint,
            // receiver or client.
            Assert.False(first.SetTcpNoDelay(true));
            Assert.True(first.SetTcpNoDelay(false));
            Assert.False(client.SetTcpNoDelay(true));

            first.ConnectTo(null);
            Assert.Null(first.GetConnectIPAddress());
        }

        // Send and its acknowledgement.
        [Fact]
        public void SendReachesTheHandlerAndReturnsItsAcknowledgement()
        {
            using BUSMessageReceiver receiver = Receiver("server", Echo);
            EventArgs_BUSMessage seen = null;
            receiver.OnMessage(Echo, (s, e) => { seen = e; e.AckMessage = "ack " + e.Message; });
            receiver.StartWait();
            using BUSMessageClient client = Client();

            string ack = null;
            // DLL.Send returns only after a wait thread has run the handler and set m_Replied, so
            // seen is filled before the asserts read it. SourceID is the sender's ID, which Route
            // copies into the letter.
            Assert.True(client.Send("server", Echo, "hello", ref ack));
            Assert.Equal("ack hello", ack);
            Assert.Equal(Echo, seen.Command);
            Assert.Equal("client", seen.SourceID);
            Assert.Equal("server", seen.TargetID);
            Assert.Equal("hello", seen.Message);
        }

        [Fact]
        public void HandlerErrorCodeMakesSendFalseAndRaisesOnAppError()
        {
            using BUSMessageReceiver receiver = Receiver("server", Echo);
            // A non-zero ErrorCode from the handler comes back in the letter. DLL.Send then raises
            // AppError, with the acknowledgement as the message, and returns false without any BUS
            // error.
            receiver.OnMessage(Echo, (s, e) => { e.AckMessage = "refused"; e.ErrorCode = 7; });
            receiver.StartWait();
            List<EventArgs_BUSError> busErrors = new List<EventArgs_BUSError>(), appErrors = new List<EventArgs_BUSError>();
            using BUSMessageClient client = Client(busErrors, appErrors);

            Assert.False(client.Send("server", Echo, "hello"));
            EventArgs_BUSError error = Assert.Single(appErrors);
            Assert.Equal(7, error.ErrorCode);
            Assert.Equal("refused", error.ErrorMessage);
            Assert.Equal(Echo, error.Command);
            Assert.Equal("client", error.SourceID);
            Assert.Equal("server", error.TargetID);
            Assert.Empty(busErrors);
        }

        // BUS errors.
        [Fact]
        public void BusErrorsGiveTheirCodeAndFalse()
        {
            using BUSMessageReceiver receiver = Receiver("server", Echo);
            // The handler sleeps 500 ms, longer than the 100 ms default used below, so that send
            // ends in a time-out.
            receiver.OnMessage(Echo, (s, e) => Thread.Sleep(500));
            receiver.StartWait();
            List<EventArgs_BUSError> errors = new List<EventArgs_BUSError>();
            using BUSMessageClient client = Client(errors);

            // Expected codes in order: nobody holds "nobody", so Route returns 2; Other is not
            // subscribed, so 3; the sleeping handler makes WaitFor give up, so 4; after leaving
            // the bus, Forward fails with 1 before it can keep the letter.
            Assert.False(client.Send("nobody", Echo, "m", 1000));
            Assert.False(client.Post("server", Other, "m"));
            WithDefTimeOut(100, () => Assert.False(client.Send("server", Echo, "m")));
            client.ConnectTo(null);
            Assert.False(client.Forward("server", Echo, "m"));

            Assert.Equal(new[] { 2, 3, 4, 1 }, errors.ConvertAll(e => e.ErrorCode));
            Assert.Equal("nobody", errors[0].TargetID);
            Assert.Equal(Other, errors[1].Command);
        }

        /// <summary>
        /// Records every message in OnBUSMessage; the test expects this hook to run for each
        /// message, whether a handler answers it or not.
        /// </summary>
        class HookedReceiver : BUSMessageReceiver
        {
            public readonly BlockingCollection<string> m_Seen = new BlockingCollection<string>();

            protected override void OnBUSMessage(EventArgs_BUSMessage arg)
            {
                m_Seen.Add("hook " + arg.Message);
            }
        }

        // Receiving and dispatch.
        [Fact]
        public void DispatchGoesToTheHookThenTheFirstHandlerOfTheCommandElseNoResponse()
        {
            using HookedReceiver receiver = new HookedReceiver();
            receiver.ConnectTo(m_Bus);
            receiver.SetSourceID("server");
            Assert.True(receiver.Subscribe(Echo, 1000));
            Assert.True(receiver.Subscribe(Other, 1000));
            // The test expects only the first handler registered for Echo to answer, so the ack is
            // "first".
            receiver.OnMessage(Echo, (s, e) => e.AckMessage = "first");
            receiver.OnMessage(Echo, (s, e) => e.AckMessage = "second");
            receiver.OnMessageNoResponse += (s, e) => receiver.m_Seen.Add("no response " + e.Message);
            receiver.StartWait();
            using BUSMessageClient client = Client();

            string ack = null;
            Assert.True(client.Send("server", Echo, "a", ref ack));
            Assert.Equal("first", ack);
            Assert.True(client.Send("server", Other, "b"));
            // Message a adds only its hook entry, since its handler writes no entry. Message b has
            // no handler, so its hook entry is followed by the no-response entry.
            Assert.Equal(new[] { "hook a", "hook b", "no response b" }, receiver.m_Seen.ToArray());

            // Handlers registered while the receiver dispatches.
            uint command = 100;
            while (command < 1100) receiver.OnMessage(command++, (s, e) => { });
            // The handler table already holds commands 100 to 1099. Each Post of Other adds two
            // entries, so post i is handled once m_Seen reaches 5 + 2 * i (3 before the loop, 5
            // after the first post). Until then the inner loop keeps registering handlers for new
            // commands while the wait thread dispatches.
            for (int i = 0; i < 100; i++)
            {
                Assert.True(client.Post("server", Other, "c"));
                while (receiver.m_Seen.Count < 5 + 2 * i) receiver.OnMessage(command++, (s, e) => { });
            }
        }

        [Fact]
        public void WaitStartsAndStopsDelivery()
        {
            using BUSMessageReceiver receiver = Receiver("server", Echo);
            BlockingCollection<string> seen = new BlockingCollection<string>();
            receiver.OnMessage(Echo, (s, e) => seen.Add(e.Message));
            using BUSMessageClient client = Client();

            // Post only queues the letter. With no wait thread running nothing delivers it, so
            // nothing arrives within 300 ms.
            Assert.True(client.Post("server", Echo, "before start"));
            Assert.False(seen.TryTake(out _, 300));
            receiver.StartWait();
            Assert.True(seen.TryTake(out string message, Wait));
            Assert.Equal("before start", message);

            // StopWait changes the generation and joins the threads. A letter posted while stopped
            // stays in the queue and reaches the handler after the next StartWait.
            receiver.StopWait();
            Assert.True(client.Post("server", Echo, "while stopped"));
            Assert.False(seen.TryTake(out _, 300));
            receiver.StartWait();
            Assert.True(seen.TryTake(out message, Wait));
            Assert.Equal("while stopped", message);
        }

        // Forward and IsOnline.
        [Fact]
        public void ForwardReachesAnIDThatIsTakenLater()
        {
            using BUSMessageClient client = Client();
            Assert.False(client.IsOnline("late"));
            // No endpoint holds "late", so Forward keeps the letter on the bus and returns true,
            // where Post or Send would fail with code 2.
            Assert.True(client.Forward("late", Echo, "kept"));

            using BUSMessageReceiver receiver = Receiver("late", Echo);
            // Setting the ID ran Hold, which registered the receiver and moved the kept letter
            // into its queue. StartWait then delivers it with the client's ID as its source.
            Assert.True(client.IsOnline("late"));
            BlockingCollection<EventArgs_BUSMessage> seen = new BlockingCollection<EventArgs_BUSMessage>();
            receiver.OnMessage(Echo, (s, e) => seen.Add(e));
            receiver.StartWait();
            Assert.True(seen.TryTake(out EventArgs_BUSMessage arg, Wait));
            Assert.Equal("kept", arg.Message);
            Assert.Equal("client", arg.SourceID);
        }

        // BLOBs.
        [Fact]
        public void BlobsReachOnBLOBAndMessagesOnMessage()
        {
            using BUSBLOBReceiver receiver = new BUSBLOBReceiver();
            receiver.ConnectTo(m_Bus);
            receiver.SetSourceID("store");
            Assert.True(receiver.Subscribe(Echo));
            Assert.True(receiver.Subscribe(Other));
            // The ack BLOB is one byte holding the length received, so {1, 2, 3} gives {3}.
            receiver.OnBLOB(Echo, (s, e) => { e.AckBLOB = new[] { (byte)e.BLOB.Length }; e.AckMessage = "blob " + e.Message; });
            receiver.OnMessage(Echo, (s, e) => e.AckMessage = "message " + e.Message);
            BlockingCollection<EventArgs_BUSBLOB> unhandled = new BlockingCollection<EventArgs_BUSBLOB>();
            receiver.OnBLOBNoResponse += (s, e) => unhandled.Add(e);
            receiver.StartWait();
            using BlobClientWrapper client = new BlobClientWrapper();
            client.ConnectTo(m_Bus);

            string ack = null;
            byte[] ackBLOB = null;
            Assert.True(client.SendBLOB("store", Echo, "m", new byte[] { 1, 2, 3 }, ref ack, ref ackBLOB));
            Assert.Equal("blob m", ack);
            Assert.Equal(new byte[] { 3 }, ackBLOB);
            // The test expects a plain Send to carry no BLOB, so BUSReceiverRelay.Message hands it
            // to the message delegate and OnMessage answers.
            Assert.True(client.Send("store", Echo, "plain", ref ack));
            Assert.Equal("message plain", ack);

            // Other is subscribed but has no BLOB handler, so the test expects OnBLOBNoResponse to
            // get the BLOB, with an empty message because PostBLOB gives none.
            Assert.True(client.PostBLOB("store", Other, new byte[] { 9 }));
            Assert.True(unhandled.TryTake(out EventArgs_BUSBLOB arg, Wait));
            Assert.Equal(new byte[] { 9 }, arg.BLOB);
            Assert.Equal(String.Empty, arg.Message);
        }

        [Fact]
        public void BlobToAMessageReceiverReachesOnMessageWithoutIt()
        {
            using BUSMessageReceiver receiver = Receiver("server", Echo);
            receiver.OnMessage(Echo, (s, e) => e.AckMessage = e.GetType().Name + " " + e.Message);
            receiver.StartWait();
            using FixedBlobClientWrapper client = new FixedBlobClientWrapper(5000);
            client.ConnectTo(m_Bus);

            string ack = null;
            byte[] ackBLOB = new byte[] { 1 };
            // A message receiver sets no BLOB delegate, so BUSReceiverRelay.Message passes a plain
            // EventArgs_BUSMessage and drops the BLOB. The letter's m_AckBLOB stays unset, and
            // DLL.Send copies it out, so ackBLOB, given as {1}, comes back null.
            Assert.True(client.SendBLOB("server", Echo, "m", new byte[] { 1 }, ref ack, ref ackBLOB));
            Assert.Equal("EventArgs_BUSMessage m", ack);
            Assert.Null(ackBLOB);
        }

        // Fixed length.
        [Fact]
        public async Task FixedReceiverServesOneMessagePerChannelAtOnce()
        {
            using BUSFixedMessageReceiver receiver = new BUSFixedMessageReceiver(5000, 2);
            receiver.ConnectTo(m_Bus);
            receiver.SetSourceID("fixed");
            Assert.True(receiver.Subscribe(Echo));
            using Barrier both = new Barrier(2);
            // Each handler waits at the barrier for the other. Both replies are "together" only if
            // the two sends are handled at the same time on separate threads; otherwise
            // SignalAndWait gives up after 5 s and the reply is "alone".
            receiver.OnMessage(Echo, (s, e) => e.AckMessage = both.SignalAndWait(Wait) ? "together" : "alone");
            receiver.StartWait();
            using BUSFixedMessageClient client = new BUSFixedMessageClient(5000, 2);
            client.ConnectTo(m_Bus);

            Task<string>[] sends = new Task<string>[2];
            for (int i = 0; i < sends.Length; i++)
                sends[i] = Task.Run(() => { string ack = null; return client.Send("fixed", Echo, "m", ref ack) ? ack : "failed"; });
            Assert.Equal(new[] { "together", "together" }, await Task.WhenAll(sends));
        }

        // Server events.
        [Fact]
        public void ServerEventsReachTheReceiverInOrder()
        {
            List<string> events = new List<string>();
            using BUSBLOBReceiver receiver = new BUSBLOBReceiver();
            receiver.OnServerOnline = () => events.Add("online");
            receiver.OnServerGlitch = () => events.Add("glitch");
            receiver.OnServerRecovered = () => events.Add("recovered");
            receiver.OnServerOffline = () => events.Add("offline");
            // DLL.ConnectTo raises ServerOnline on joining from no bus, ServerGlitch then
            // ServerRecovered on moving to another bus, and ServerOffline on leaving. A second
            // leave, with no bus left, raises nothing.
            receiver.ConnectTo(m_Bus);
            receiver.ConnectTo(m_Bus + ".other");
            receiver.ConnectTo(null);
            receiver.ConnectTo(null);
            Assert.Equal(new[] { "online", "glitch", "recovered", "offline" }, events);
        }

        [Fact]
        public void AnIdleWaitGetsHeartbeats()
        {
            WithDefTimeOut(100, () =>
            {
                using BUSMessageReceiver receiver = Receiver("server");
                using ManualResetEventSlim beat = new ManualResetEventSlim();
                // No letters arrive, so each wait thread's WaitFor times out after the 100 ms
                // default and calls Heartbeat.
                receiver.OnHeartbeat = beat.Set;
                receiver.StartWait();
                Assert.True(beat.Wait(Wait));
            });
        }

        // Dispose.
        [Fact]
        public void ADisposedReceiverTakesNoMoreMessages()
        {
            // Not in a using block, because the test disposes it itself, twice, and expects the
            // second call not to throw.
            BUSMessageReceiver receiver = Receiver("server", Echo);
            int handled = 0;
            receiver.OnMessage(Echo, (s, e) => handled++);
            receiver.StartWait();
            List<EventArgs_BUSError> errors = new List<EventArgs_BUSError>();
            using BUSMessageClient client = Client(errors);

            receiver.Dispose();
            receiver.Dispose();
            // Release stopped the wait threads and dropped the held ID, so the target is offline.
            // Send then fails at once with code 2 instead of timing out, and the handler never
            // runs.
            Assert.False(client.IsOnline("server"));
            Assert.False(client.Send("server", Echo, "m", 1000));
            Assert.Equal(2, Assert.Single(errors).ErrorCode);
            Assert.Equal(0, handled);
        }
    }
}
