using System;
using AxTrustStmapPdfLib;
using TrustStmapPdfLib;

// Usage: Example.exe <pdf> [upload-url]
// The control can't be shown on a form under Mono, so this shows no form. Nor is the viewer
// disposed: Mono's AxHost.Dispose releases the control as a COM object, which the stand-in is not.
static class Program
{
    static int Main(string[] args)
    {
        var viewer = new AxTrustStmapPdf();
        viewer.AfterSignPDF += (s, e) => Console.WriteLine("event AfterSignPDF: " + e.str);
        viewer.AfterDelSignature += (s, e) => Console.WriteLine("event AfterDelSignature: " + e.str);
        viewer.UploadFileCallback += (s, e) => Console.WriteLine("event UploadFileCallback: " + e.statusCode + " " + e.response);
        viewer.AfterUploadFile += (s, e) => Console.WriteLine("event AfterUploadFile: " + e.str);

        TrustStmapPdf.AttachTo(viewer);
        Console.WriteLine("attached the stand-in for the ActiveX control, version " + viewer.GetVersion());

        if (viewer.OpenFileEx(args[0], 0) != 0)
        {
            Console.Error.WriteLine("cannot open " + args[0]);
            return 1;
        }
        Console.WriteLine("opened " + viewer.GetFileName() + ", " + viewer.GetPageCount() + " pages");
        viewer.GotoPage(viewer.GetPageCount());
        Console.WriteLine("current page: " + viewer.GetCurrentPage());

        viewer.SignPdf("{\"signer\":\"example\",\"page\":1}");
        Console.WriteLine("signatures: " + viewer.GetDocSignNumber() + ", valid: " + viewer.IsSignValid());

        if (args.Length > 1)
        {
            Console.WriteLine("upload result: " + viewer.HttppostUploadFile(args[1], viewer.GetCurrentFilePath(), viewer.GetFileName()));
        }
        return 0;
    }
}
