using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxTrustStmapPdfLib;
using TrustStmapPdfLib;
using Xunit;

// Mono's Windows Forms wants one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AxTrustStmapPdfTests
{
    [Fact]
    public void EventsReachTheViewersHandlersAsTheSinkGetsThem()
    {
        using (var viewer = new AxTrustStmapPdf())
        {
            var seen = new List<string>();
            viewer.AfterUploadFile += (s, e) => { Assert.Same(viewer, s); seen.Add("upload " + e.str); };
            viewer.UploadFileCallback += (s, e) => { Assert.Same(viewer, s); seen.Add("callback " + e.statusCode + " " + e.response); };
            viewer.AfterDelSignature += (s, e) => { Assert.Same(viewer, s); seen.Add("del " + e.str); };
            viewer.AfterSignPDF += (s, e) => { Assert.Same(viewer, s); seen.Add("sign " + e.str); };
            // The multicaster is built by hand on a viewer with no control, so each sink call
            // below goes straight to the viewer's events, and each handler checks that the viewer
            // itself is the sender.
            var sink = new AxTrustStmapPdfEventMulticaster(viewer);

            sink.AfterUploadFile("a.pdf");
            sink.UploadFileCallback(404, "not found");
            sink.AfterDelSignature("{\"id\":1}");
            sink.AfterSignPDF("/tmp/a.pdf");

            Assert.Equal(new[] { "upload a.pdf", "callback 404 not found", "del {\"id\":1}", "sign /tmp/a.pdf" }, seen);
        }
    }

    [Fact]
    public void SinkOfAViewerWithNoHandlersDoesNothing()
    {
        using (var viewer = new AxTrustStmapPdf())
        {
            // No assertion follows: the test passes as long as raising events with no handlers
            // subscribed throws nothing.
            var sink = new AxTrustStmapPdfEventMulticaster(viewer);
            sink.AfterUploadFile("a.pdf");
            sink.UploadFileCallback(200, "ok");
            sink.AfterDelSignature("{}");
            sink.AfterSignPDF("a.pdf");
        }
    }

    [Fact]
    public void CallsWithNoControlThrowNamingTheMember()
    {
        using (var viewer = new AxTrustStmapPdf())
        {
            var closed = Assert.Throws<AxHost.InvalidActiveXStateException>(() => viewer.CloseFile());
            // The member name is looked for in the whole exception text.
            Assert.Contains("CloseFile", closed.ToString());
            var version = Assert.Throws<AxHost.InvalidActiveXStateException>(() => viewer.GetVersion());
            Assert.Contains("GetVersion", version.ToString());
        }
    }

    // Viewers with the stand-in attached are not disposed: Mono's AxHost.Dispose would release it
    // as a COM object.
    static AxTrustStmapPdf AttachedViewer()
    {
        var viewer = new AxTrustStmapPdf();
        TrustStmapPdf.AttachTo(viewer);
        return viewer;
    }

    static string ThreePagePdf()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
        var pdf = new StringBuilder("%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
        pdf.Append("2 0 obj << /Type /Pages /Kids [3 0 R 4 0 R 5 0 R] /Count 3 >> endobj\n");
        for (int i = 3; i <= 5; i++)
            pdf.Append(i + " 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] >> endobj\n");
        File.WriteAllText(path, pdf.Append("%%EOF\n").ToString());
        return path;
    }

    [Fact]
    public void ViewingOpensPagesThroughSavesAndCloses()
    {
        var viewer = AttachedViewer();
        string pdf = ThreePagePdf(), copy = pdf + ".copy.pdf";
        Assert.Equal(-1, viewer.OpenFileEx(pdf + ".missing", 0));
        Assert.Equal(0, viewer.OpenFileEx(pdf, 0));
        Assert.Equal(pdf, viewer.GetCurrentFilePath());
        Assert.Equal(Path.GetFileName(pdf), viewer.GetFileName());
        Assert.Equal(3, viewer.GetPageCount());
        Assert.Equal(1, viewer.GetCurrentPage());

        // Paging is clamped to 1..3: PageUp on page 1 stays on 1, the third PageDown from 1 stays
        // on 3, and GotoPage(4) is ignored, leaving page 2.
        viewer.PageUp();
        Assert.Equal(1, viewer.GetCurrentPage());
        viewer.PageDown();
        viewer.PageDown();
        viewer.PageDown();
        Assert.Equal(3, viewer.GetCurrentPage());
        viewer.GotoPage(2);
        viewer.GotoPage(4);
        Assert.Equal(2, viewer.GetCurrentPage());

        Assert.Equal(0, viewer.SaveAsFile(copy, 0));
        Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(copy));
        // With nCopyIfExists 0 an existing target is refused, and with 1 it is overwritten. After
        // CloseFile the path is empty, so even an overwriting save fails.
        Assert.Equal(-1, viewer.SaveAsFile(copy, 0));
        Assert.Equal(0, viewer.SaveAsFile(copy, 1));

        viewer.CloseFile();
        Assert.Equal("", viewer.GetFileName());
        Assert.Equal(0, viewer.GetPageCount());
        Assert.Equal(-1, viewer.SaveAsFile(copy, 1));
    }

    [Fact]
    public void SigningRaisesEventsAndIsChecked()
    {
        var viewer = AttachedViewer();
        var seen = new List<string>();
        viewer.AfterSignPDF += (s, e) => { Assert.Same(viewer, s); seen.Add("sign " + e.str); };
        viewer.AfterDelSignature += (s, e) => { Assert.Same(viewer, s); seen.Add("del " + e.str); };
        const string request = "{\"signer\":\"test\"}";
        // Signing before any file is open returns an empty string and raises no event, which is
        // why the list ends up holding only the two events raised after opening.
        Assert.Equal("", viewer.SignPdf(request));
        string pdf = ThreePagePdf();
        viewer.OpenFileEx(pdf, 0);

        Assert.Equal(request, viewer.SignPdf(request));
        Assert.Equal(1, viewer.GetDocSignNumber());
        Assert.True(viewer.IsSignValid());
        Assert.Equal(1, viewer.CheckSignValid(0));
        // Only index 0 exists after one signature, so index 1 is reported as 0.
        Assert.Equal(0, viewer.CheckSignValid(1));
        Assert.Equal("[" + request + "]", viewer.GetSignatureInfo("{}"));

        Assert.Equal(request, viewer.RemoveStamp(request));
        Assert.Equal(0, viewer.GetDocSignNumber());
        Assert.False(viewer.IsSignValid());
        Assert.Equal(new[] { "sign " + pdf, "del " + request }, seen);
    }

    [Fact]
    public void UploadPostsTheFileAndReportsTheReply()
    {
        var viewer = AttachedViewer();
        var seen = new List<string>();
        viewer.UploadFileCallback += (s, e) => seen.Add("callback " + e.statusCode + " " + e.response);
        viewer.AfterUploadFile += (s, e) => seen.Add("upload " + e.str);
        string pdf = ThreePagePdf();
        // Binding to port 0 lets the system pick a free port. The listener is stopped again so
        // that HttpListener can claim that port for the URL.
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
        port.Stop();

        var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        string posted = null;
        // The server thread answers exactly one request and then ends. It is a background thread
        // so that a GetContext that never returns cannot keep the test process alive.
        var server = new Thread(() =>
        {
            var context = listener.GetContext();
            // The body is read as ISO-8859-1 so that each byte maps to one character, and it is
            // compared with the file read as text below.
            posted = new StreamReader(context.Request.InputStream, Encoding.GetEncoding("ISO-8859-1")).ReadToEnd();
            byte[] reply = Encoding.UTF8.GetBytes("stored");
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }) { IsBackground = true };
        server.Start();
        Assert.Equal(0, viewer.HttppostUploadFile(url, pdf, "signed.pdf"));
        server.Join();
        listener.Close();
        Assert.Contains("filename=\"signed.pdf\"", posted);
        Assert.Contains(File.ReadAllText(pdf), posted);
        // The callback is raised before AfterUploadFile, and the status is 200 because the server
        // never sets another.
        Assert.Equal(new[] { "callback 200 stored", "upload signed.pdf" }, seen);

        seen.Clear();
        Assert.Equal(-1, viewer.HttppostUploadFile(url, pdf, "signed.pdf"));
        Assert.Single(seen);
        Assert.StartsWith("callback 0 ", seen[0]);
    }
}
