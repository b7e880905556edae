// The library's start: a receiver answers each message with its length, and a client sends it
// every command-line argument over the BUS and prints the acknowledgement.
using System;
using BELROREL.ServiceBus.Controller;

class Program
{
    /// <summary>
    /// The receiver subscribes to this command and sends use it, so both sides must use the same
    /// value.
    /// </summary>
    const uint Echo = 1;                     //!< The command the receiver subscribes to.
    const string BUSAddress = "localhost";   //!< The stand-in's BUS is in this process.

    static int Main(string[] args)
    {
        using (BUSMessageReceiver receiver = new BUSMessageReceiver())
        using (BUSMessageClient client = new BUSMessageClient())
        {
            receiver.ConnectTo(BUSAddress);
            // The ID may come back with a suffix when "Example.Receiver" is already taken, so the
            // client sends to the returned ID, not the requested name.
            string receiverID = receiver.SetUniqueSourceID("Example.Receiver");
            receiver.Subscribe(Echo);
            // Whatever the handler puts in AckMessage is what the client's Send returns in ack.
            receiver.OnMessage(Echo, (sender, arg) =>
                arg.AckMessage = "received <" + arg.Message + "> from " + arg.SourceID + ", " + arg.Message.Length + " characters");
            // Handlers run only once the wait threads are started, so this comes before any send.
            receiver.StartWait();

            client.ConnectTo(BUSAddress);
            client.SetSourceID("Example.Client");
            client.OnBusError += (sender, arg) => Console.WriteLine("BUS error: " + arg);
            client.OnAppError += (sender, arg) => Console.WriteLine("Application error: " + arg);

            int failed = 0;
            foreach (string message in args)
            {
                string ack = null;
                if (client.Send(receiverID, Echo, message, ref ack))
                    Console.WriteLine(message + " -> " + ack);
                else
                    failed++;
            }
            // The exit code is 1 if any send failed; with no arguments nothing is sent, and it is
            // 0.
            return failed == 0 ? 0 : 1;
        }
    }
}
