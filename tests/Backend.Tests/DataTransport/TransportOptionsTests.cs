using System;
using CyviRel.DataTransport;
using Xunit;

namespace Backend.Tests.DataTransport
{
    public class TransportOptionsTests
    {
        [Fact]
        public void TheIgnoreCheckNeedsAnIgnoreFileName()
        {
            var options = new TransportOptions();
            Assert.False(options.CheckIgnoreFileExistence);
            Assert.Throws<ArgumentNullException>(() => options.CheckIgnoreFileExistence = true);

            options.IgnoreFileName = "Imported_x";
            options.CheckIgnoreFileExistence = true;
            Assert.Throws<ArgumentNullException>(() => options.IgnoreFileName = " ");
            Assert.Equal("Imported_x", options.IgnoreFileName);
        }

        [Fact]
        public void TheReadyCheckIsOnAndNeedsAReadyFileName()
        {
            var options = new TransportOptions();
            Assert.True(options.CheckReadyFileExistence);
            Assert.Equal("Ready", options.ReadyFileName);
            Assert.Throws<ArgumentNullException>(() => options.ReadyFileName = "");

            options.CheckReadyFileExistence = false;
            options.ReadyFileName = "";
            Assert.Throws<ArgumentNullException>(() => options.CheckReadyFileExistence = true);
        }
    }
}
