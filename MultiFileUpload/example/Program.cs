// Example of part 006 against the MixObjects stand-in (start it first: see the README).
// Usage: dotnet run --project MultiFileUpload/example -- [service url] [file to upload] [stand-in's upload folder]
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using MultiFileUpload.UploadServiceAsmx;

/// <summary>
/// Runs a MixObjects web service through its generated clients from the command line, taking an
/// optional service URL, local file and server upload folder, each with a default. It first fires
/// the HttpGet and HttpPost event-based calls together and counts their Completed events on one
/// CountdownEvent, closing both clients only after the eight calls have reported. It then uses a
/// SOAP channel to read the upload settings and send the file in up to four chunks, and checks the
/// stored copy byte for byte when the upload folder is reachable. Finally it starts a second
/// upload, cancels it, and prints the fault returned for a chunk sent after the cancel.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        // Returns args[i] only when that argument exists and is non-empty, so passing "" for the
        // first argument still gives the default URL.
        Func<int, string, string> arg = (i, otherwise) => args.Length > i && args[i] != "" ? args[i] : otherwise;
        var address = new EndpointAddress(arg(0, "http://127.0.0.1:8017/MixObjects.asmx"));
        string local = arg(1, typeof(Program).Assembly.Location);
        string uploads = arg(2, Path.Combine(Path.GetTempPath(), "mixobjects-uploads"));
        // 1 << 20 caps each received message at 1,048,576 bytes.
        var binding = new BasicHttpBinding { MaxReceivedMessageSize = 1 << 20 };

        // Event-based async calls through the HttpGet and HttpPost clients
        var done = new CountdownEvent(10);
        // Each client has five handlers and each signals once, which matches the count of ten.
        var get = new MixObjectsHttpGetClient(binding, address);
        get.OpenCompleted += (s, e) => { Report("HttpGet Open", e.Error, "opened"); done.Signal(); };
        get.ADMediaCompleted += (s, e) => { Report("HttpGet ADMedia", e.Error, e.Error == null ? e.Result : null); done.Signal(); };
        get.ChartDataCompleted += (s, e) => { Report("HttpGet ChartData", e.Error, e.Error == null ? e.Result : null); done.Signal(); };
        get.AlbumDataCompleted += (s, e) => { Report("HttpGet AlbumData", e.Error, e.Error == null ? e.Result : null); done.Signal(); };
        get.CloseCompleted += (s, e) => { Report("HttpGet Close", e.Error, "closed"); done.Signal(); };
        var post = new MixObjectsHttpPostClient(binding, address);
        post.OpenCompleted += (s, e) => { Report("HttpPost Open", e.Error, "opened"); done.Signal(); };
        post.ADMediaCompleted += (s, e) => { Report("HttpPost ADMedia", e.Error, e.Error == null ? e.Result : null); done.Signal(); };
        post.ChartDataCompleted += (s, e) => { Report("HttpPost ChartData", e.Error, e.Error == null ? e.Result : null); done.Signal(); };
        post.AlbumDataCompleted += (s, e) => { Report("HttpPost AlbumData", e.Error, e.Error == null ? e.Result : null); done.Signal(); };
        post.CloseCompleted += (s, e) => { Report("HttpPost Close", e.Error, "closed"); done.Signal(); };
        get.OpenAsync();
        get.ADMediaAsync("index.aspx", "2");
        get.ChartDataAsync("15");
        get.AlbumDataAsync("3");
        post.OpenAsync();
        post.ADMediaAsync("showtopic.aspx", "4");
        post.ChartDataAsync("16");
        post.AlbumDataAsync("5");
        // Wait(100) can only succeed at zero, so this loop polls until the count drops to two,
        // meaning the eight Open and data calls have completed and only the two Close events
        // remain.
        while (done.CurrentCount > 2 && !done.Wait(100)) { }
        get.CloseAsync();
        post.CloseAsync();
        // Allows ten seconds for the two Close events.
        if (!done.Wait(10000)) Console.WriteLine("Not every Completed event came");

        // The SOAP contract through a channel
        var factory = new ChannelFactory<MixObjectsSoap>(binding, address);
        MixObjectsSoap soap = factory.CreateChannel();
        var creinfo = new CredentialInfo { AuthToken = "token", UserID = 1, Password = "", ForumID = 2 };
        // Calling End directly on Begin's result blocks until the reply arrives, so the call
        // behaves synchronously.
        UploadSetInfo set = soap.EndGetAttachmentUploadSet(soap.BeginGetAttachmentUploadSet(creinfo, null, null));
        Console.WriteLine("GetAttachmentUploadSet: can post {0}, extensions {1}, max size {2}, max today {3}, stored today {4}, max {5} files",
            set.CanPostAttach, set.AttachExtensions, set.MaxAttachSize, set.MaxTodaySize, set.AttachSize, set.Maxattachments);

        byte[] bytes = File.ReadAllBytes(local);
        string name = Path.GetFileName(local);
        // Chunk size is the length divided by four, rounded up and at least 1; for 10 bytes it is
        // 13 / 4 = 3, giving chunks of 3, 3, 3 and 1.
        int chunk = Math.Max(1, (bytes.Length + 3) / 4);
        AttachmentInfo stored = null;
        // The at == 0 test makes an empty file still send one zero-byte chunk, marked both first
        // and last.
        for (int at = 0; at < bytes.Length || at == 0; at += chunk)
        {
            byte[] data = bytes.Skip(at).Take(chunk).ToArray();
            // For 10 bytes, the chunk at 9 ends at 12, which is >= 10, so it is marked last.
            bool last = at + chunk >= bytes.Length;
            // Only the response to the final chunk is kept in stored.
            stored = Store(soap, new StoreFileAdvancedRequest(name, data, data.Length, "", at == 0, last, creinfo)).StoreFileAdvancedResult;
            Console.WriteLine("StoreFileAdvanced {0}: bytes {1}-{2} of {3} sent{4}", name, at, at + data.Length, bytes.Length,
                stored == null ? "" : ", stored as " + stored.Filename + ", " + stored.Filesize + " bytes");
            if (last) break;
        }
        string storedPath = stored == null ? null : Path.Combine(uploads, stored.Filename);
        if (storedPath != null && File.Exists(storedPath))
            Console.WriteLine("{0} equals {1} byte for byte: {2}", storedPath, local, File.ReadAllBytes(storedPath).SequenceEqual(bytes));

        string cancelled = "cancelled-" + name;
        // The first chunk is sent with last false, which leaves the upload unfinished; Math.Min
        // keeps the length at 0 for an empty file, where chunk is 1.
        Store(soap, new StoreFileAdvancedRequest(cancelled, bytes.Take(chunk).ToArray(), Math.Min(chunk, bytes.Length), "", true, false, creinfo));
        Console.WriteLine("StoreFileAdvanced {0}: first chunk sent", cancelled);
        soap.EndCancelUpload(soap.BeginCancelUpload(creinfo, cancelled, "2", null, null));
        Console.WriteLine("CancelUpload {0}: done", cancelled);
        try
        {
            // A chunk marked last is sent after the cancel; only a FaultException is caught, and
            // any other error ends the program.
            Store(soap, new StoreFileAdvancedRequest(cancelled, bytes.Take(chunk).ToArray(), Math.Min(chunk, bytes.Length), "", false, true, creinfo));
        }
        catch (FaultException e)
        {
            Console.WriteLine("StoreFileAdvanced {0}, next chunk after the cancel: {1}", cancelled, e.Message);
        }
        ((IClientChannel)soap).Close();
        // The channel is closed before the factory that created it.
        factory.Close();
    }

    static StoreFileAdvancedResponse Store(MixObjectsSoap soap, StoreFileAdvancedRequest request)
    {
        // Runs the asynchronous StoreFileAdvanced pair as one blocking call.
        return soap.EndStoreFileAdvanced(soap.BeginStoreFileAdvanced(request, null, null));
    }

    static void Report(string what, Exception error, string result)
    {
        // Prints the error message when there is one, otherwise the given result.
        Console.WriteLine("{0}: {1}", what, error == null ? result : "error: " + error.Message);
    }
}
