/*
 * Checks that a listener on a loopback prefix serves the bundled index page, answers 404 for other
 * files, and turns select and abort paths into events. A free port comes from briefly binding a
 * TcpListener to port 0, and two listener instances then use that prefix in turn. Each event
 * completes a TaskCompletionSource, and Within fails the test if that does not happen within five
 * seconds.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ProtocolListener;
using Xunit;

namespace Times.Tests
{
    public class HtmlListenerTests
    {
        [Fact]
        public async Task ServesThePageThenRaisesSelectAndAbortOnTheSameAddress()
        {
            // Port 0 makes the OS pick an unused port, which is read back from LocalEndpoint.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var prefix = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            // Stopping releases the port so the listener can bind to the same prefix.
            free.Stop();

            var selected = new TaskCompletionSource<string>();
            var hl = new HtmlListener();
            // TrySetResult does not throw if the event fires more than once.
            hl.OnSelectItem += (group, subject) => selected.TrySetResult(group + "/" + subject);
            hl.setup(new[] { prefix });
            hl.starting();
            using (var web = new WebClient())
            {
                var index = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", "index.html"));
                Assert.Equal(index, await web.DownloadStringTaskAsync(prefix));
                var missing = await Assert.ThrowsAsync<WebException>(() => web.DownloadStringTaskAsync(prefix + "missing.html"));
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)missing.Response).StatusCode);
                // Segments 2 and 5 should arrive as group and subject, giving "2/5" below.
                await web.DownloadStringTaskAsync(prefix + "select/2/5");
            }
            Assert.Equal("2/5", await Within(selected.Task));

            var aborted = new TaskCompletionSource<bool>();
            var next = new HtmlListener();
            next.OnAbort += () => aborted.TrySetResult(true);
            next.setup(new[] { prefix });
            next.starting();
            await new WebClient().DownloadStringTaskAsync(prefix + "abort");
            Assert.True(await Within(aborted.Task));
        }

        private static async Task<T> Within<T>(Task<T> raised)
        {
            // WhenAny returns whichever task finishes first, so Assert.Same fails if the 5000 ms
            // delay wins.
            Assert.Same(raised, await Task.WhenAny(raised, Task.Delay(5000)));
            return await raised;
        }
    }
}
