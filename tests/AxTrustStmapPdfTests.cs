using System.Collections.Generic;
using System.Windows.Forms;
using AxTrustStmapPdfLib;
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
            Assert.Contains("CloseFile", closed.ToString());
            var version = Assert.Throws<AxHost.InvalidActiveXStateException>(() => viewer.GetVersion());
            Assert.Contains("GetVersion", version.ToString());
        }
    }
}
