using System;
using System.IO;
using System.Net;
using System.Text;

namespace ProtocolListener
{
    /// <summary>
    /// Serves the program's html folder until the page answers with /select/{group id}/{subject
    /// id} or /abort; then it stops, so the next one can listen on the same address.
    /// </summary>
    public class HtmlListener
    {
        private HttpListener listener;

        public event Action<string, string> OnSelectItem;
        public event Action OnAbort;

        public void setup(string[] prefixes)
        {
            listener = new HttpListener();
            foreach (var p in prefixes)
            {
                listener.Prefixes.Add(p);
            }
        }

        /// <summary>
        /// Returns at the first await; the events are raised on the caller's thread where it has
        /// a synchronization context, as a WPF window has.
        /// </summary>
        public async void starting()
        {
            listener.Start();
            while (true)
            {
                var context = await listener.GetContextAsync();
                var parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');

                if (parts.Length == 3 && parts[0] == "select")
                {
                    Answer(context, 200, "text/plain", Encoding.UTF8.GetBytes("Selected."));
                    listener.Stop();
                    OnSelectItem?.Invoke(parts[1], parts[2]);
                    return;
                }
                if (parts.Length == 1 && parts[0] == "abort")
                {
                    Answer(context, 200, "text/plain", Encoding.UTF8.GetBytes("Aborted."));
                    listener.Stop();
                    OnAbort?.Invoke();
                    return;
                }

                // "/" is index.html; any other path is a file under html\.
                var name = parts[0].Length == 0 ? "index.html" : Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
                var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", name);
                if (File.Exists(file))
                {
                    Answer(context, 200, System.Web.MimeMapping.GetMimeMapping(file), File.ReadAllBytes(file));
                }
                else
                {
                    Answer(context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found."));
                }
            }
        }

        private void Answer(HttpListenerContext context, int status, string type, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
