// Stands in for the TrustStmapPdf ActiveX control, which needs Windows and COM. It draws, signs and
// checks nothing: it keeps the open file, its page count and the signature requests, posts uploads
// for real, and raises the control's events, so that the wrapper's own code can run off Windows.
// Mono's AxHost.Dispose releases the control as a COM object, which this is not, so a viewer that
// holds it is left to its finalizer rather than disposed.
namespace TrustStmapPdfLib {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using AxTrustStmapPdfLib;
    
    
    public class TrustStmapPdf : _DTrustStmapPdf {
        
        private _DTrustStmapPdfEvents sink;
        
        private string path = "";
        
        private int pageCount;
        
        private int currentPage;
        
        private readonly List<string> signatures = new List<string>();
        
        private TrustStmapPdf() {
        }
        
        /// <summary>
        /// Does COM's part, which Mono lacks: puts a new stand-in where GetOcx() finds it, runs the
        /// viewer's own AttachInterfaces, and connects the viewer's event sink. CreateSink is never
        /// run, since Mono's ConnectionPointCookie throws and its finalizer then ends the process.
        /// </summary>
        public static TrustStmapPdf AttachTo(AxTrustStmapPdf viewer) {
            TrustStmapPdf control = new TrustStmapPdf();
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(viewer, control);
            typeof(AxTrustStmapPdf).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewer, null);
            control.sink = new AxTrustStmapPdfEventMulticaster(viewer);
            return control;
        }
        
        public int OpenFileEx(string bstrFilePath, int nPbs) {
            if (!File.Exists(bstrFilePath)) {
                return -1;
            }
            string text = File.ReadAllText(bstrFilePath, Encoding.GetEncoding("ISO-8859-1"));
            this.path = bstrFilePath;
            this.pageCount = Regex.Matches(text, @"/Type\s*/Page\b").Count;
            this.currentPage = 1;
            return 0;
        }
        
        public int OpenFile(ref sbyte pszFilePath, int nPbs) {
            return -1;
        }
        
        public string GetCurrentFilePath() {
            return this.path;
        }
        
        public string GetFileName() {
            return Path.GetFileName(this.path);
        }
        
        public int GetPageCount() {
            return this.pageCount;
        }
        
        public int GetCurrentPage() {
            return this.currentPage;
        }
        
        public void GotoPage(int nPage) {
            if (nPage >= 1 && nPage <= this.pageCount) {
                this.currentPage = nPage;
            }
        }
        
        public void PageUp() {
            this.GotoPage(this.currentPage - 1);
        }
        
        public void PageDown() {
            this.GotoPage(this.currentPage + 1);
        }
        
        public int SaveAsFile(string bstrNewFileName, int nCopyIfExists) {
            if (this.path == "" || (File.Exists(bstrNewFileName) && nCopyIfExists == 0)) {
                return -1;
            }
            File.Copy(this.path, bstrNewFileName, true);
            return 0;
        }
        
        public void CloseFile() {
            this.path = "";
            this.pageCount = 0;
            this.currentPage = 0;
            this.signatures.Clear();
        }
        
        public string SignPdf(string bstrJson) {
            if (this.path == "") {
                return "";
            }
            this.signatures.Add(bstrJson);
            this.sink.AfterSignPDF(this.path);
            return bstrJson;
        }
        
        public string RemoveStamp(string bstrJson) {
            if (this.signatures.Count > 0) {
                this.signatures.RemoveAt(this.signatures.Count - 1);
            }
            this.sink.AfterDelSignature(bstrJson);
            return bstrJson;
        }
        
        public int GetDocSignNumber() {
            return this.signatures.Count;
        }
        
        public int GetDocSignTimes() {
            return this.signatures.Count;
        }
        
        public bool IsSignValid() {
            return this.signatures.Count > 0;
        }
        
        public int CheckSignValid(int nIdx) {
            return (nIdx >= 0 && nIdx < this.signatures.Count) ? 1 : 0;
        }
        
        public string GetSignatureInfo(string bstrJson) {
            return "[" + string.Join(",", this.signatures) + "]";
        }
        
        public string Ep_GetSignatureInfo() {
            return this.GetSignatureInfo("");
        }
        
        public string GetStampInfo() {
            return this.GetSignatureInfo("");
        }
        
        /// <summary>
        /// The real control answers these from its own stamps, certificates, keys or files; the
        /// stand-in has none and returns the request unchanged.
        /// </summary>
        public string GetStampData(string bstrJson) {
            return bstrJson;
        }
        
        public string CreateStampWithText(string bstrJson) {
            return bstrJson;
        }
        
        public string GetCertList(string bstrJson) {
            return bstrJson;
        }
        
        public string AddQRCode(string bstrJson) {
            return bstrJson;
        }
        
        public string Ep_GetSignInfoFromFile(string bstrJson) {
            return bstrJson;
        }
        
        /// <summary>
        /// There is no signing device.
        /// </summary>
        public int OpenFileByHwSign(string bstrJson) {
            return -1;
        }
        
        /// <summary>
        /// Posts the file as a multipart form and reports the server's status and reply through
        /// UploadFileCallback; a failed post reports its status (0 with no response) and message.
        /// </summary>
        public int HttppostUploadFile(string url, string filepath, string filename) {
            byte[] content = File.ReadAllBytes(filepath);
            string boundary = "----" + Guid.NewGuid().ToString("N");
            byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + filename + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            try {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.ContentLength = head.Length + content.Length + tail.Length;
                using (Stream body = request.GetRequestStream()) {
                    body.Write(head, 0, head.Length);
                    body.Write(content, 0, content.Length);
                    body.Write(tail, 0, tail.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
                    this.sink.UploadFileCallback((int)response.StatusCode, reader.ReadToEnd());
                }
            }
            catch (WebException e) {
                HttpWebResponse response = e.Response as HttpWebResponse;
                this.sink.UploadFileCallback(response == null ? 0 : (int)response.StatusCode, e.Message);
                return -1;
            }
            this.sink.AfterUploadFile(filename);
            return 0;
        }
        
        public int Ep_MergeSign(string url, string filepath, string filename) {
            return this.HttppostUploadFile(url, filepath, filename);
        }
        
        public string GetVersion() {
            return typeof(TrustStmapPdf).Assembly.GetName().Version.ToString();
        }
        
        /// <summary>
        /// The rest only change what the real control shows or keeps inside, so they do nothing
        /// here.
        /// </summary>
        public void AboutBox() {
        }
        
        public void PageGo() {
        }
        
        public void GoPage() {
        }
        
        public void Zoom(int nResolution) {
        }
        
        public void ZoomIn() {
        }
        
        public void ZoomOut() {
        }
        
        public void ScrollView(short zDelta) {
        }
        
        public void ShowToolBar() {
        }
        
        public void HideToolBar() {
        }
        
        public void SetBtnStyle(int nStyle) {
        }
        
        public void ShowToolbarBtn(string bstrBtnName, int nVisible) {
        }
        
        public void FileNameCallback(ref int pfn, ref int nameContainer) {
        }
        
        public void SetUploadParam(string url, string filename) {
        }
        
        public void SetCloudKeyParam(string id, string user, string password) {
        }
        
        public void ShowSideBar(int nTab) {
        }
        
        public void HideSideBar() {
        }
        
        public void ExitStamp() {
        }
        
        public void SetHideInfo(string bstrJson) {
        }
    }
}
