using System;
using System.Threading;
using calnoria.filtering;
using calnoria.framework;

namespace calnoria.example
{
    /// <summary>
    /// Brick on top of the bus: prints each reply it gets and counts it down.
    /// </summary>
    class Client : Brick
    {
        public EventFilter Filter;
        public CountdownEvent Pending;

        public override void DoEvents(Signal message)
        {
            Console.WriteLine("{0} token={1} passes={2}", message.name(),
                message.getParameter("REPLY_TOKEN"), Filter.applyFilter(message.name()));
            Pending.Signal();
        }
    }

    /// <summary>
    /// Form below the bus: answers each Request with its reply.
    /// </summary>
    class Server : BrickForm
    {
        public override void DoEvents(Signal message)
        {
            send(((Request)message).reply());
        }
    }

    static class Program
    {
        /// <summary>
        /// Usage: keyword name...; sends one Request per name and waits for every reply.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: calnoria.Example.exe keyword name...");
                return 2;
            }
            Client client = new Client { Filter = new EventFilter(), Pending = new CountdownEvent(args.Length - 1) };
            client.Filter.addFilter(args[0]);
            Bus bus = new Bus("bus");
            client.weld(bus);
            bus.weld(new Server());

            for (int i = 1; i < args.Length; i++)
            {
                Request r = new Request(args[i]);
                r.addParameter("REPLY_TOKEN", i);
                client.send(r);
            }
            client.Pending.Wait();
            return 0;
        }
    }
}
