/*
 * Node that relays signals through buses on background threads: a Request goes to the buses this
 * brick is welded onto, and a Notification goes to the buses welded onto it.
 */
using System.Collections.Generic;
using System.Threading;

namespace calnoria.framework
{
    public class Brick : IBrick
    {
        private List<Bus> bottomBusList;
        private List<Bus> topBusList;
        private string _name;

        public string BName
        {
            set { _name = value; }
            get { return _name; }
        }


        public Brick()
        {
            bottomBusList = new List<Bus>();
            topBusList = new List<Bus>();
        }

        public Brick(string name)
            : this()
        {
            _name = name;
        }

        public void weld(Bus bus)
        {
            bus.addTop(this);
            bottomBusList.Add(bus);
        }

        public void addTop(Bus bus)
        {
            topBusList.Add(bus);
        }

        public void send(Signal message)
        {
            // A new thread per send lets handle return before delivery, so the order between
            // signals is not fixed; a plain Signal matches neither branch and is dropped.
            new Thread(delegate()
            {
                if (message is Request)
                {

                    bottomBusList.ForEach(p => p.handle(message));
                }
                else if (message is Notification)
                {
                    topBusList.ForEach(p => p.handle(message));
                }
            }).Start();

        }

        public void handle(Signal message)
        {
            send(message);
            // Runs on the caller's thread, possibly alongside the forwarding thread.
            DoEvents(message);
        }

        public virtual void DoEvents(Signal message)
        {

        }

    }
}
