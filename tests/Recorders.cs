using System.Collections.Concurrent;
using calnoria.framework;

namespace calnoria.tests
{
    /// <summary>
    /// Brick that keeps every message its DoEvents gets.
    /// </summary>
    public class RecordingBrick : Brick
    {
        public readonly BlockingCollection<Signal> Got = new BlockingCollection<Signal>();

        public override void DoEvents(Signal message)
        {
            Got.Add(message);
        }
    }

    /// <summary>
    /// Form that keeps every message its DoEvents gets and, when Answers is set, replies to each
    /// Request.
    /// </summary>
    public class RecordingForm : BrickForm
    {
        public readonly BlockingCollection<Signal> Got = new BlockingCollection<Signal>();
        public bool Answers;

        public override void DoEvents(Signal message)
        {
            Got.Add(message);
            if (Answers && message is Request)
            {
                send(((Request)message).reply());
            }
        }
    }
}
