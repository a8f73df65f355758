// Stand-in for the forum's MixObjects web service (MixObjects.asmx, namespace Galrofen.Web.Services), which is not
// here: SOAP 1.1 over HTTP on 127.0.0.1, answering the actions of the contracts in MultiFileUpload
// (MixObjectsSoap wrapped; MixObjectsHttpGet / MixObjectsHttpPost bare, action <ns>/<port type>/<operation>Request).
// ADMedia, ChartData, AlbumData and GetAttachmentUploadSet answer from the request; StoreFileAdvanced and CancelUpload
// keep the uploads in a folder: <folder>/<forum id>/<file name>, the upload under way in "<file name>.part".
// Start: dotnet run --project stubs/MixObjectsService -- [port (8017)] [folder (<temp>/mixobjects-uploads)]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace MixObjectsService
{
    public static class MixObjectsServer
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Ns = "Galrofen.Web.Services";
        public const string AttachExtensions = "jpg,gif,png,txt,zip,rar,bin";
        public const int MaxAttachSize = 2048000, MaxTodaySize = 20480000, Maxattachments = 10;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8017;
            string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "mixobjects-uploads");
            using (Start(port, folder))
            {
                Console.WriteLine("MixObjects stand-in on http://127.0.0.1:" + port + "/MixObjects.asmx, uploads in " + Path.GetFullPath(folder));
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public static HttpListener Start(int port, string folder)
        {
            Directory.CreateDirectory(folder);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await listener.GetContextAsync(); } catch (Exception) { break; }
                    // Requests are handled one at a time here, unlike an ASP.NET web service,
                    // which serves requests concurrently. Upload chunks sent one after another
                    // therefore append to the partial file in the order they are sent.
                    Handle(ctx, folder);   // one request at a time: the chunks of an upload arrive in order
                }
            });
            return listener;
        }

        static void Handle(HttpListenerContext ctx, string folder)
        {
            XElement reply;
            try
            {
                string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
                string op = action.Substring(action.LastIndexOf('/') + 1);
                if (action.Contains("/MixObjectsHttp") && op.EndsWith("Request")) op = op.Substring(0, op.Length - 7);
                XElement body = XDocument.Load(ctx.Request.InputStream).Root.Element(Soap + "Body");
                XElement call = body.Elements().FirstOrDefault();
                bool wrapped = call != null && call.Name == Ns + op;
                Func<string, XElement> arg = n => (wrapped ? call : body).Elements().FirstOrDefault(e => e.Name.LocalName == n);
                object result = Invoke(op, arg, folder);
                reply = !wrapped ? new XElement(Ns + "string", result)
                    : new XElement(Ns + op + "Response", result == null ? null : new XElement(Ns + op + "Result", result));
                ctx.Response.StatusCode = 200;
            }
            catch (Exception e)
            {
                reply = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message));
                ctx.Response.StatusCode = 500;
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reply));
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // Returns the content of the reply: a string, the elements of a complex result, or null (void, no result).
        static object Invoke(string op, Func<string, XElement> arg, string folder)
        {
            switch (op)
            {
                case "ADMedia":
                    return new XElement("div", new XAttribute("class", "ad"), new XAttribute("page", (string)arg("pagename")),
                        new XAttribute("forum", (string)arg("forumid"))).ToString();
                case "ChartData":
                    return new XElement("chart", new XAttribute("topicid", (string)arg("topicid"))).ToString();
                case "AlbumData":
                    return new XElement("album", new XAttribute("albumid", (string)arg("albumid"))).ToString();
                case "GetAttachmentUploadSet":
                    return UploadSet(arg("creinfo"), folder);
                case "StoreFileAdvanced":
                    return Store(arg, folder);
                case "CancelUpload":
                    File.Delete(PartPath(folder, (string)arg("forumid"), (string)arg("fileName")));
                    return null;
                default:
                    throw new InvalidOperationException("Unknown action " + op);
            }
        }

        static XElement[] UploadSet(XElement creinfo, string folder)
        {
            bool canPost = (int)creinfo.Element(Ns + "UserID") > 0;
            var forumDir = new DirectoryInfo(Path.Combine(folder, (string)creinfo.Element(Ns + "ForumID")));
            long today = forumDir.Exists ? forumDir.GetFiles().Where(f => f.LastWriteTime.Date == DateTime.Today).Sum(f => f.Length) : 0;
            return new[] {
                new XElement(Ns + "AttachExtensions", AttachExtensions),
                new XElement(Ns + "AttachExtensionsNoSize", AttachExtensions),
                new XElement(Ns + "MaxTodaySize", MaxTodaySize),
                new XElement(Ns + "AttachSize", today),
                new XElement(Ns + "CanPostAttach", canPost),
                new XElement(Ns + "MaxAttachSize", MaxAttachSize),
                new XElement(Ns + "ErrMessage", canPost ? "" : "Guests may not upload attachments"),
                new XElement(Ns + "Maxattachments", Maxattachments) };
        }

        // First chunk creates the partial file, later chunks append, the last one stores it and reports it.
        static XElement[] Store(Func<string, XElement> arg, string folder)
        {
            string forumId = (string)arg("creinfo").Element(Ns + "ForumID"), name = (string)arg("fileName");
            string part = PartPath(folder, forumId, name);
            bool first = (bool)arg("firstChunk"), last = (bool)arg("lastChunk");
            if (!first && !File.Exists(part))
                throw new InvalidOperationException("No upload of " + name + " under way: the first chunk is missing");
            Directory.CreateDirectory(Path.GetDirectoryName(part));
            byte[] data = Convert.FromBase64String((string)arg("data") ?? "");
            using (var stream = new FileStream(part, first ? FileMode.Create : FileMode.Append))
                stream.Write(data, 0, (int)arg("dataLength"));
            if (!last)
                return null;
            string stored = part.Substring(0, part.Length - ".part".Length);
            File.Move(part, stored, true);
            return new[] {
                new XElement(Ns + "Filename", forumId + "/" + Path.GetFileName(stored)),
                new XElement(Ns + "Filesize", new FileInfo(stored).Length) };
        }

        static string PartPath(string folder, string forumId, string fileName)
        {
            return Path.Combine(folder, Path.GetFileName(forumId), Path.GetFileName(fileName) + ".part");
        }
    }
}
