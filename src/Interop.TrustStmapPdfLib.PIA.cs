/*
 * Carries the control's event data into .NET code: there is one argument class per event, with
 * public fields that its constructor copies from the COM call's parameters. There is also one
 * handler delegate per event, taking a sender and that argument object. The second namespace
 * declares two IDispatch-only interfaces, one for calls into the control and one for its events.
 */
namespace AxTrustStmapPdfLib {
    /// <summary>
    /// The field is public and writable, and every handler in a multicast call receives the same
    /// object, so a change made by one handler is seen by the handlers after it.
    /// </summary>
    public class _DTrustStmapPdfEvents_AfterUploadFileEvent {
        
        public string str;
        
        public _DTrustStmapPdfEvents_AfterUploadFileEvent(string str) {
            this.str = str;
        }
    }
    
    /// <summary>
    /// The field order mirrors the UploadFileCallback parameters, statusCode first and then
    /// response; the constructor does no validation, so response may hold null.
    /// </summary>
    public class _DTrustStmapPdfEvents_UploadFileCallbackEvent {
        
        public int statusCode;
        
        public string response;
        
        public _DTrustStmapPdfEvents_UploadFileCallbackEvent(int statusCode, string response) {
            this.statusCode = statusCode;
            this.response = response;
        }
    }
    
    /// <summary>
    /// Same shape as the upload-file argument class: one string field set by the constructor.
    /// </summary>
    public class _DTrustStmapPdfEvents_AfterDelSignatureEvent {
        
        public string str;
        
        public _DTrustStmapPdfEvents_AfterDelSignatureEvent(string str) {
            this.str = str;
        }
    }
    
    public class _DTrustStmapPdfEvents_AfterSignPDFEvent {
        
        public string str;
        
        public _DTrustStmapPdfEvents_AfterSignPDFEvent(string str) {
            this.str = str;
        }
    }
    
    /// <summary>
    /// Each delegate has the sender-and-argument shape of Windows Forms handlers, but the argument
    /// classes above do not derive from EventArgs.
    /// </summary>
    public delegate void _DTrustStmapPdfEvents_AfterUploadFileEventHandler(object sender, _DTrustStmapPdfEvents_AfterUploadFileEvent e);
    
    public delegate void _DTrustStmapPdfEvents_UploadFileCallbackEventHandler(object sender, _DTrustStmapPdfEvents_UploadFileCallbackEvent e);
    
    public delegate void _DTrustStmapPdfEvents_AfterDelSignatureEventHandler(object sender, _DTrustStmapPdfEvents_AfterDelSignatureEvent e);
    
    public delegate void _DTrustStmapPdfEvents_AfterSignPDFEventHandler(object sender, _DTrustStmapPdfEvents_AfterSignPDFEvent e);
}
namespace TrustStmapPdfLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The control's dispatch interface, with the members that AxTrustStmapPdf forwards to. The
    /// type library is not at hand, so its GUID and dispatch ids are not given here.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DTrustStmapPdf {
        void AboutBox();
        /// <summary>
        /// Declared with ref sbyte, so the host wrapper must pass a variable rather than a value.
        /// </summary>
        int OpenFile(ref sbyte pszFilePath, int nPbs);
        void CloseFile();
        void PageUp();
        void PageDown();
        void PageGo();
        void GoPage();
        void GotoPage(int nPage);
        void Zoom(int nResolution);
        void ZoomIn();
        void ZoomOut();
        void ScrollView(short zDelta);
        void ShowToolBar();
        void HideToolBar();
        string GetFileName();
        void SetBtnStyle(int nStyle);
        int OpenFileEx(string bstrFilePath, int nPbs);
        int SaveAsFile(string bstrNewFileName, int nCopyIfExists);
        int GetDocSignNumber();
        bool IsSignValid();
        int CheckSignValid(int nIdx);
        void ShowToolbarBtn(string bstrBtnName, int nVisible);
        /// <summary>
        /// Both parameters are by reference, matching the wrapper in the host class.
        /// </summary>
        void FileNameCallback(ref int pfn, ref int nameContainer);
        int OpenFileByHwSign(string bstrJson);
        void SetUploadParam(string url, string filename);
        string GetCurrentFilePath();
        string GetStampData(string bstrJson);
        string CreateStampWithText(string bstrJson);
        string GetCertList(string bstrJson);
        string SignPdf(string bstrJson);
        string RemoveStamp(string bstrJson);
        void SetCloudKeyParam(string id, string user, string password);
        string AddQRCode(string bstrJson);
        int HttppostUploadFile(string url, string filepath, string filename);
        string GetVersion();
        string GetSignatureInfo(string bstrJson);
        void ShowSideBar(int nTab);
        void HideSideBar();
        void ExitStamp();
        int GetDocSignTimes();
        string Ep_GetSignatureInfo();
        string Ep_GetSignInfoFromFile(string bstrJson);
        int Ep_MergeSign(string url, string filepath, string filename);
        string GetStampInfo();
        void SetHideInfo(string bstrJson);
        int GetPageCount();
        int GetCurrentPage();
    }
    
    /// <summary>
    /// The control's event interface, implemented by AxTrustStmapPdfEventMulticaster.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DTrustStmapPdfEvents {
        /// <summary>
        /// These parameter lists set what the argument classes above carry: one string for three of
        /// the events, and an int plus a string for UploadFileCallback.
        /// </summary>
        void AfterUploadFile(string str);
        void UploadFileCallback(int statusCode, string response);
        void AfterDelSignature(string str);
        void AfterSignPDF(string str);
    }
}
