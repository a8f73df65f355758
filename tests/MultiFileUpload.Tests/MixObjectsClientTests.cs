using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MixObjectsService;
using MultiFileUpload.UploadServiceAsmx;

namespace MultiFileUpload.Tests
{
    // Part 006 against the MixObjects stand-in, started here on a free loopback port.
    [TestClass]
    public class MixObjectsClientTests
    {
        static HttpListener server;
        static string folder;
        static EndpointAddress address;
        static readonly BasicHttpBinding binding = new BasicHttpBinding();
        static readonly CredentialInfo creinfo = new CredentialInfo { AuthToken = "t", UserID = 1, Password = "", ForumID = 7 };
        ChannelFactory<MixObjectsSoap> factory;
        MixObjectsSoap soap;

        [ClassInitialize]
        public static void StartStandIn(TestContext context)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            folder = Path.Combine(Path.GetTempPath(), "mixobjects-tests-" + port);
            server = MixObjectsServer.Start(port, folder);
            address = new EndpointAddress("http://127.0.0.1:" + port + "/MixObjects.asmx");
        }

        [ClassCleanup]
        public static void StopStandIn()
        {
            server.Close();
            Directory.Delete(folder, true);
        }

        [TestInitialize]
        public void OpenChannel()
        {
            factory = new ChannelFactory<MixObjectsSoap>(binding, address);
            soap = factory.CreateChannel();
        }

        [TestCleanup]
        public void CloseChannel()
        {
            factory.Abort();
        }

        static T Wait<T>(TaskCompletionSource<T> done)
        {
            Assert.IsTrue(done.Task.Wait(10000), "no Completed event");
            return done.Task.Result;
        }

        static string Outcome(Exception error, Func<string> result)
        {
            return error == null ? result() : "error: " + error.Message;
        }

        [TestMethod]
        public void J15_HttpGetClient_CallsThroughCompletedEvents()
        {
            var client = new MixObjectsHttpGetClient(binding, address);
            var opened = new TaskCompletionSource<Exception>();
            var ad = new TaskCompletionSource<string>();
            var chart = new TaskCompletionSource<string>();
            var album = new TaskCompletionSource<string>();
            var closed = new TaskCompletionSource<Exception>();
            client.OpenCompleted += (s, e) => opened.SetResult(e.Error);
            client.ADMediaCompleted += (s, e) => ad.SetResult(Outcome(e.Error, () => e.Result));
            client.ChartDataCompleted += (s, e) => chart.SetResult(Outcome(e.Error, () => e.Result));
            client.AlbumDataCompleted += (s, e) => album.SetResult(Outcome(e.Error, () => e.Result));
            client.CloseCompleted += (s, e) => closed.SetResult(e.Error);
            client.OpenAsync();
            Assert.IsNull(Wait(opened));
            client.ADMediaAsync("index.aspx", "2");
            client.ChartDataAsync("15");
            client.AlbumDataAsync("3");
            Assert.AreEqual("<div class=\"ad\" page=\"index.aspx\" forum=\"2\" />", Wait(ad));
            Assert.AreEqual("<chart topicid=\"15\" />", Wait(chart));
            Assert.AreEqual("<album albumid=\"3\" />", Wait(album));
            client.CloseAsync();
            Assert.IsNull(Wait(closed));
            Assert.AreEqual(CommunicationState.Closed, client.State);
        }

        [TestMethod]
        public void J16_HttpPostClient_CallsThroughCompletedEvents()
        {
            var client = new MixObjectsHttpPostClient(binding, address);
            var opened = new TaskCompletionSource<Exception>();
            var ad = new TaskCompletionSource<string>();
            var chart = new TaskCompletionSource<string>();
            var album = new TaskCompletionSource<string>();
            var closed = new TaskCompletionSource<Exception>();
            client.OpenCompleted += (s, e) => opened.SetResult(e.Error);
            client.ADMediaCompleted += (s, e) => ad.SetResult(Outcome(e.Error, () => e.Result));
            client.ChartDataCompleted += (s, e) => chart.SetResult(Outcome(e.Error, () => e.Result));
            client.AlbumDataCompleted += (s, e) => album.SetResult(Outcome(e.Error, () => e.Result));
            client.CloseCompleted += (s, e) => closed.SetResult(e.Error);
            client.OpenAsync();
            Assert.IsNull(Wait(opened));
            client.ADMediaAsync("showtopic.aspx", "4");
            client.ChartDataAsync("16");
            client.AlbumDataAsync("5");
            Assert.AreEqual("<div class=\"ad\" page=\"showtopic.aspx\" forum=\"4\" />", Wait(ad));
            Assert.AreEqual("<chart topicid=\"16\" />", Wait(chart));
            Assert.AreEqual("<album albumid=\"5\" />", Wait(album));
            client.CloseAsync();
            Assert.IsNull(Wait(closed));
            Assert.AreEqual(CommunicationState.Closed, client.State);
        }

        AttachmentInfo Store(string name, byte[] data, bool first, bool last)
        {
            var request = new StoreFileAdvancedRequest(name, data, data.Length, "", first, last, creinfo);
            return soap.EndStoreFileAdvanced(soap.BeginStoreFileAdvanced(request, null, null)).StoreFileAdvancedResult;
        }

        void Cancel(string name)
        {
            soap.EndCancelUpload(soap.BeginCancelUpload(creinfo, name, "7", null, null));
        }

        string Stored(string name)
        {
            return Path.Combine(folder, "7", name);
        }

        [TestMethod]
        public void J17_SoapChannel_UploadSetChunkedUploadAndCancel()
        {
            UploadSetInfo set = soap.EndGetAttachmentUploadSet(soap.BeginGetAttachmentUploadSet(creinfo, null, null));
            Assert.IsTrue(set.CanPostAttach);
            Assert.AreEqual(MixObjectsServer.AttachExtensions, set.AttachExtensions);
            Assert.AreEqual(MixObjectsServer.MaxAttachSize, set.MaxAttachSize);

            byte[] bytes = new byte[10000];
            new Random(17).NextBytes(bytes);
            for (int at = 0; at < bytes.Length; at += 4096)
            {
                bool last = at + 4096 >= bytes.Length;
                AttachmentInfo info = Store("j17.bin", bytes.Skip(at).Take(4096).ToArray(), at == 0, last);
                Assert.AreEqual(last, info != null);
                Assert.AreEqual(last, File.Exists(Stored("j17.bin")));
                if (last)
                {
                    Assert.AreEqual("7/j17.bin", info.Filename);
                    Assert.AreEqual(bytes.Length, info.Filesize);
                }
            }
            CollectionAssert.AreEqual(bytes, File.ReadAllBytes(Stored("j17.bin")));

            Store("j17-cancelled.bin", bytes.Take(4096).ToArray(), true, false);
            Cancel("j17-cancelled.bin");
            Assert.IsFalse(Directory.GetFiles(Path.Combine(folder, "7"), "j17-cancelled*").Any());
        }

        [TestMethod]
        public void StoreFileAdvanced_ChunkOrder()
        {
            // a later chunk with no first one before it is refused and stores nothing
            Assert.ThrowsExactly<FaultException>(() => Store("order.txt", new byte[] { 1 }, false, true));
            Assert.IsFalse(File.Exists(Stored("order.txt")));
            // a first chunk starts the file anew; a single chunk that is first and last stores it at once
            Store("order.txt", new byte[] { 1, 2 }, true, false);
            Store("order.txt", new byte[] { 3 }, true, false);
            Store("order.txt", new byte[] { 4 }, false, true);
            CollectionAssert.AreEqual(new byte[] { 3, 4 }, File.ReadAllBytes(Stored("order.txt")));
            Assert.AreEqual(1, Store("single.txt", new byte[] { 9 }, true, true).Filesize);
        }

        [TestMethod]
        public void CancelUpload_EndsOnlyTheUploadUnderWay()
        {
            Store("kept.txt", new byte[] { 1 }, true, true);
            Store("kept.txt", new byte[] { 2 }, true, false);
            Cancel("kept.txt");
            Assert.ThrowsExactly<FaultException>(() => Store("kept.txt", new byte[] { 3 }, false, true));
            CollectionAssert.AreEqual(new byte[] { 1 }, File.ReadAllBytes(Stored("kept.txt")));
            Cancel("never-started.txt");
        }
    }
}
