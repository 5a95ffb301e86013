/*
 * Windows Forms window that acts as a brick and relays signals through buses the same way Brick
 * does: Requests go down to the buses it is welded onto, and Notifications go up to the buses
 * welded onto it.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace calnoria.framework
{
    public class BrickForm : Form , IBrick
	{
        private List<Bus> bottomBusList;
        private List<Bus> topBusList;
        private string _name;

        public string BName
        {
            set { _name = value; }
            get { return _name; }
        }


        public BrickForm(): base()
		{
	        bottomBusList = new List<Bus>();
            topBusList = new List<Bus>();
            InitializeComponent();
        }

        public BrickForm(string name)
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
            // Forwarding runs on a new thread rather than the form's UI thread, so a receiving
            // form's DoEvents is called off its UI thread and must marshal any control access, as
            // Windows Forms requires.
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
            DoEvents(message);
		}


        public virtual void DoEvents(Signal message)
        {

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BrickForm
            // 
            this.Name = "BrickForm";
            this.ResumeLayout(false);

        }

    }
}
