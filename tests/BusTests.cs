/*
 * Tests how signals travel through a bus: requests go down to what is welded below it, and
 * notifications go up to what is welded above it. Each test calls weld on the upper part with the
 * lower part, sends a signal, and reads what the recorders' DoEvents collected.
 */
using calnoria.framework;
using Xunit;

namespace calnoria.tests
{
    public class BusTests
    {
        /// <summary>
        /// Milliseconds that TryTake waits for each expected signal, so a signal that never arrives
        /// fails the test instead of hanging it.
        /// </summary>
        const int Timeout = 5000;

        [Fact]
        public void RequestsGoDownAndNotificationsUp()
        {
            Bus bus = new Bus("bus");
            RecordingBrick top = new RecordingBrick();
            RecordingForm below = new RecordingForm();
            top.weld(bus);
            bus.weld(below);

            // Both signals go straight into the bus, so the test expects the request only at the
            // form below and the notification only at the brick above.
            bus.send(new Request("down"));
            bus.send(new Notification("up"));

            Signal s;
            Assert.True(below.Got.TryTake(out s, Timeout));
            Assert.Equal("down", s.name());
            Assert.True(top.Got.TryTake(out s, Timeout));
            Assert.Equal("up", s.name());
            // After one take each, the empty queues show that neither signal also reached the
            // other side.
            Assert.Empty(below.Got);
            Assert.Empty(top.Got);
        }

        [Fact]
        public void RequestFromABrickIsAnsweredByAFormBelow()
        {
            Bus bus = new Bus("bus");
            RecordingBrick client = new RecordingBrick();
            RecordingForm server = new RecordingForm { Answers = true };
            client.weld(bus);
            bus.weld(server);

            Request r = new Request("ping");
            r.addParameter("REPLY_TOKEN", "t1");
            // The form sets Answers, so it sends the request's reply back up to the client.
            client.send(r);

            Signal s;
            Assert.True(server.Got.TryTake(out s, Timeout));
            Assert.Equal("ping", s.name());
            Assert.True(client.Got.TryTake(out s, Timeout));
            Assert.IsType<Notification>(s);
            Assert.Equal("ping", s.name());
            // The reply is expected to be a Notification with the request's name and its copied
            // REPLY_TOKEN.
            Assert.Equal("t1", s.getParameter("REPLY_TOKEN"));
        }

        [Fact]
        public void FormInTheMiddlePassesARequestDown()
        {
            Bus upper = new Bus("upper");
            Bus lower = new Bus("lower");
            RecordingForm middle = new RecordingForm();
            RecordingForm bottom = new RecordingForm();
            upper.weld(middle);
            // The middle form sits below the upper bus and above the lower one.
            middle.weld(lower);
            lower.weld(bottom);

            upper.send(new Request("deep"));

            Signal s;
            Assert.True(middle.Got.TryTake(out s, Timeout));
            // The middle form does not forward the request itself, yet the bottom form must still
            // get it after the middle one does.
            Assert.True(bottom.Got.TryTake(out s, Timeout));
            Assert.Equal("deep", s.name());
        }

        [Fact]
        public void BrickWeldedBelowABusGetsRequestsAndSendsNotificationsUp()
        {
            Bus bus = new Bus("bus");
            RecordingBrick top = new RecordingBrick();
            RecordingBrick below = new RecordingBrick();
            top.weld(bus);
            bus.weld(below);

            bus.send(new Request("down"));
            // A brick below a bus is expected to pass its notification up to the brick above.
            below.send(new Notification("up"));

            Signal s;
            Assert.True(below.Got.TryTake(out s, Timeout));
            Assert.Equal("down", s.name());
            Assert.True(top.Got.TryTake(out s, Timeout));
            Assert.Equal("up", s.name());
        }
    }
}
