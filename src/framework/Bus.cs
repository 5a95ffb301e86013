/*
 * Relays signals between bricks without threads of its own: Requests go to the bricks in
 * bottomLinks and Notifications go to those in topLinks, synchronously on the calling thread.
 */
using System.Collections.Generic;

namespace calnoria.framework
{
    public class Bus : IBrick
    {
        private List<IBrick> bottomLinks;
        private List<IBrick> topLinks;
        private string _name;

        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }


        public Bus()
        {
            bottomLinks = new List<IBrick>();
            topLinks = new List<IBrick>();
        }

        public Bus(string name)
            : this()
        {
            _name = name;
        }

        /// <summary>
        /// Puts the form below this bus and registers the bus in the form's top list, so Requests
        /// on the bus reach the form and the form's Notifications reach the bus.
        /// </summary>
        public void weld(BrickForm component)
		{
			bottomLinks.Add(component);
            component.addTop(this);
		}

		public void addTop(BrickForm component)
		{
            topLinks.Add(component);
		}

        public void weld(Brick component)
        {
            bottomLinks.Add(component);
            component.addTop(this);
        }

        public void addTop(Brick component)
        {
            topLinks.Add(component);
        }

        public void send(Signal message)
        {
            if (message is Request)
            {

                // Each brick's handle spawns its forwarding thread but runs DoEvents inline, so a
                // slow DoEvents delays the later links.
                bottomLinks.ForEach(p => p.handle(message));
            }
            else if (message is Notification)
            {
                topLinks.ForEach(p => p.handle(message));
            }
        }

        public void handle(Signal message)
		{
			send(message);
		}

    }
}
