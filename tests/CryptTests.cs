/*
 * Checks that secure encryption yields Base64 text another instance can read, and that plain mode
 * changes nothing.
 */
using System.Text;
using Xunit;

namespace Tests
{
    public class CryptTests
    {
        [Fact]
        public void SecureMessagesAreBase64AndDecryptWithAnotherInstance()
        {
            Crypt.Crypt sender = new Crypt.Crypt(true);
            Crypt.Crypt receiver = new Crypt.Crypt(true);
            byte[] first = sender.Encrypt(Encoding.UTF8.GetBytes("<protocol id=\"1\" />"));
            byte[] second = sender.Encrypt(Encoding.UTF8.GetBytes("second"));

            // FromBase64String throws if the text is not valid Base64, so this line is an
            // assertion by itself.
            System.Convert.FromBase64String(Encoding.ASCII.GetString(first));
            // Only the first message comes back with "@Pi" ahead of its text; "second" comes back
            // as it was sent.
            Assert.Equal("@Pi<protocol id=\"1\" />", Encoding.UTF8.GetString(receiver.Decrypt(first)));
            Assert.Equal("second", Encoding.UTF8.GetString(receiver.Decrypt(second)));
        }

        [Fact]
        public void PlainMessagesPassThrough()
        {
            Crypt.Crypt plain = new Crypt.Crypt(false);
            byte[] message = Encoding.UTF8.GetBytes("<protocol />");
            Assert.Equal(message, plain.Encrypt(message));
            Assert.Equal(message, plain.Decrypt(message));
        }
    }
}
