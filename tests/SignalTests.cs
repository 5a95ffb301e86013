/*
 * Tests the signal parameter table, cloning, the Type setter and building a reply from a Request.
 */
using calnoria.framework;
using Xunit;

namespace calnoria.tests
{
    public class SignalTests
    {
        [Fact]
        public void ParametersAreSetOverwrittenReadAndRemovedByName()
        {
            Request r = new Request("load");
            r.addParameter("id", 1);
            // A second add with the same name overwrites the first value, so 2 is read back.
            r.addParameter("id", 2);
            Assert.Equal(2, r.getParameter("id"));
            Assert.True(r.hasParameter("id"));
            // An absent name reads as null, not as an error.
            Assert.Null(r.getParameter("missing"));
            r.removeParameter("id");
            Assert.False(r.hasParameter("id"));
        }

        [Fact]
        public void CloneKeepsTypeAndNameWithAnEmptyTable()
        {
            Notification n = new Notification("done");
            n.addParameter("id", 1);
            // The clone keeps the type and name but starts with no parameters, so "id" is not
            // carried over.
            Signal copy = (Signal)n.clone();
            Assert.Equal("Notification", copy.type());
            Assert.Equal("done", copy.name());
            Assert.Empty(copy.AllParameters);
        }

        [Fact]
        public void TypeTakesOnlyRequestOrNotification()
        {
            Request r = new Request("load");
            r.Type = "Notification";
            Assert.Equal("Notification", r.type());
            // "Other" is neither Request nor Notification, so the type stays at the "Notification"
            // set just before.
            r.Type = "Other";
            Assert.Equal("Notification", r.type());
        }

        [Fact]
        public void ReplyKeepsTheNameAndCarriesASetToken()
        {
            Request r = new Request("load");
            r.addParameter("REPLY_TOKEN", 7);
            // The reply is a Notification with the same name, "load", and the token 7 copied
            // across.
            Notification n = r.reply();
            Assert.Equal("Notification", n.type());
            Assert.Equal("load", n.name());
            Assert.Equal(7, n.getParameter("REPLY_TOKEN"));
        }

        [Fact]
        public void ReplyWithANameLeavesANullTokenOut()
        {
            Request r = new Request("load");
            // The token is present but null, so reply leaves it out, and the name given to reply
            // replaces the request's.
            r.addParameter("REPLY_TOKEN", null);
            Notification n = r.reply("loaded");
            Assert.Equal("loaded", n.name());
            Assert.False(n.hasParameter("REPLY_TOKEN"));
        }
    }
}
