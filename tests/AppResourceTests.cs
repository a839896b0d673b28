/*
 * xUnit tests fix how AppResource resolves embedded resource names: names with and without a
 * leading dot load the same picture or bytes, and empty input gives null. A missing name is
 * handled differently by each method: GetImage throws and GetObject returns null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Xunit;

namespace Talvafen.Ticket.Tests
{
    public class AppResourceTests
    {
        [Theory]
        [InlineData("Resources.pixel.png")]
        [InlineData(".Resources.pixel.png")]
        public void GetImage_ReadsEmbeddedPicture(string name)
        {
            using (Image image = AppResource.GetImage(name))
            {
                Assert.Equal(3, image.Width);
                Assert.Equal(2, image.Height);
            }
        }

        [Fact]
        public void GetImage_EmptyNameGivesNull_MissingNameThrows()
        {
            Assert.Null(AppResource.GetImage(null));
            Assert.Null(AppResource.GetImage(""));
            // Assert.Throws requires the thrown type to be exactly Exception, not a subclass, and
            // the message is compared verbatim.
            Exception ex = Assert.Throws<Exception>(() => AppResource.GetImage("Resources.missing.png"));
            Assert.Equal("加载资源文件失败", ex.Message);
        }

        [Theory]
        [InlineData("Resources.note.txt")]
        [InlineData(".Resources.note.txt")]
        public void GetObject_ReadsEmbeddedBytes(string name)
        {
            using (Stream stream = AppResource.GetObject(name))
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                // Comparing the byte arrays checks the whole content, including the trailing
                // newline, so any extra or missing byte fails.
                Assert.Equal(Encoding.ASCII.GetBytes("Talvafen.Ticket\n"), copy.ToArray());
            }
        }

        [Fact]
        public void GetObject_MissingOrEmptyNameGivesNull()
        {
            Assert.Null(AppResource.GetObject("Resources.missing.txt"));
            Assert.Null(AppResource.GetObject(""));
        }
    }
}
