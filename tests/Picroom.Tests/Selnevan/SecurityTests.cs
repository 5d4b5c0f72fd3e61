/*
 * Checks HashProvider's MD5 helpers. ToHashString gives upper-case hex of the UTF-8 bytes, and an
 * optional length takes a prefix of it. The file, byte and stream forms must agree on the same
 * content.
 */
using System;
using System.IO;
using System.Text;
using Selnevan.Security;
using Xunit;

namespace Picroom.Tests.Selnevan
{
    public class SecurityTests
    {
        /// <summary>
        /// Upper-case hex MD5 of the ASCII bytes of "abc".
        /// </summary>
        const string AbcMd5 = "900150983CD24FB0D6963F7D28E17F72";

        [Fact]
        public void ToHashStringIsUpperMd5OfUtf8()
        {
            Assert.Equal(AbcMd5, HashProvider.ToHashString("abc"));
            Assert.Equal(HashProvider.HashFromBytes(Encoding.UTF8.GetBytes("图片")), HashProvider.ToHashString("图片"));
        }

        [Fact]
        public void ToHashStringCountTakesPrefixUpTo32()
        {
            Assert.Equal("9001", HashProvider.ToHashString("abc", 4));
            // An MD5 hex string has 32 characters, so 33 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => HashProvider.ToHashString("abc", 33));
        }

        [Fact]
        public void FileStreamAndBytesGiveTheSameMd5()
        {
            byte[] bytes = Encoding.ASCII.GetBytes("abc");
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, bytes);
                Assert.Equal(AbcMd5, HashProvider.HashFromFile(file));
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal(AbcMd5, HashProvider.HashFromBytes(bytes));
            // The stream is set to position 2, past "xy", and the assertion expects only "abc"
            // from there on to be hashed.
            MemoryStream stream = new MemoryStream(Encoding.ASCII.GetBytes("xyabc"));
            stream.Position = 2;
            Assert.Equal(AbcMd5, HashProvider.HashFromStream(stream));
        }
    }
}
