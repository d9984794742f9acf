/*
 * Checks that Cryptography.Decrypt returns the text Cryptography.Encrypt produced under the same
 * key, and that Decrypt throws for text that was never encrypted or that was encrypted under
 * another key.
 */
using System.Security.Cryptography;
using PELLERIX.Common.Security;
using Xunit;

namespace CupManager.Tests
{
    public class PellerixTests
    {
        [Fact]
        public void Decrypt_ReturnsTheTextEncryptedWithTheSameKey()
        {
            string enc = Cryptography.Encrypt("geheim", "keyuser");

            Assert.NotEqual("geheim", enc);
            Assert.Equal("geheim", Cryptography.Decrypt(enc, "keyuser"));
        }

        [Fact]
        public void Decrypt_ThrowsOnPlainTextAndOnAnotherKey()
        {
            Assert.ThrowsAny<Exception>(() => Cryptography.Decrypt("geheim", "keyuser"));
            // A wrong key must fail with a CryptographicException rather than return other text.
            Assert.ThrowsAny<CryptographicException>(() => Cryptography.Decrypt(Cryptography.Encrypt("geheim", "keyuser"), "keyother"));
        }
    }
}
