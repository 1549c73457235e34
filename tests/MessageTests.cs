/*
 * Checks that a LoginMessage wrapped in Message serializes to bytes starting with '<' and comes
 * back with the same user name and password through both Message.Deserialize and
 * TsmMessageParser.ParseTsmMessage.
 */
using System.IO;
using System.Text;
using Cyvavex.CAS.Common.Messages.Atlas;
using Cyvavex.CAS.Common.Messages.Common;
using Cyvavex.CAS.Common.Messages.Tsm;
using Xunit;

namespace SystemManager.Tests
{
    public class MessageTests
    {
        [Fact]
        public void LoginMessageRoundTripsThroughEnvelopeAndParser()
        {
            byte[] bytes = new Message(new LoginMessage { Username = "admin", Password = "s3cret" }).Serialize();
            Assert.Equal((byte)'<', bytes[0]);

            var login = Assert.IsType<LoginMessage>(Message.Deserialize(new MemoryStream(bytes)));
            Assert.Equal("admin", login.Username);
            Assert.Equal("s3cret", login.Password);

            var parsed = Assert.IsType<LoginMessage>(TsmMessageParser.ParseTsmMessage(bytes));
            Assert.Equal("admin", parsed.Username);
            Assert.Equal("s3cret", parsed.Password);
        }

        [Fact]
        public void GarbageXmlGivesNull()
        {
            // Unclosed XML and a well-formed document with an unknown root element both give null
            // from Deserialize rather than an exception.
            Assert.Null(Message.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes("<Message><Login"))));
            Assert.Null(Message.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes("<NotAMessage/>"))));
        }
    }
}
