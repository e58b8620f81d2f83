namespace AxTrustStmapPdfLib {
    /// <summary>
    /// Event argument holders passed to handlers; each holds public fields set once by its
    /// constructor.
    /// </summary>
    public class _DTrustStmapPdfEvents_AfterUploadFileEvent {
        
        public string str;
        
        public _DTrustStmapPdfEvents_AfterUploadFileEvent(string str) {
            this.str = str;
        }
    }
    
    /// <summary>
    /// Holds the status code and response body that the control reports for an upload; they are
    /// copied as given, with no range or null checks.
    /// </summary>
    public class _DTrustStmapPdfEvents_UploadFileCallbackEvent {
        
        public int statusCode;
        
        public string response;
        
        public _DTrustStmapPdfEvents_UploadFileCallbackEvent(int statusCode, string response) {
            this.statusCode = statusCode;
            this.response = response;
        }
    }
    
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
    /// Handler signatures for the four events raised by AxTrustStmapPdf.
    /// </summary>
    public delegate void _DTrustStmapPdfEvents_AfterUploadFileEventHandler(object sender, _DTrustStmapPdfEvents_AfterUploadFileEvent e);
    
    public delegate void _DTrustStmapPdfEvents_UploadFileCallbackEventHandler(object sender, _DTrustStmapPdfEvents_UploadFileCallbackEvent e);
    
    public delegate void _DTrustStmapPdfEvents_AfterDelSignatureEventHandler(object sender, _DTrustStmapPdfEvents_AfterDelSignatureEvent e);
    
    public delegate void _DTrustStmapPdfEvents_AfterSignPDFEventHandler(object sender, _DTrustStmapPdfEvents_AfterSignPDFEvent e);
}
