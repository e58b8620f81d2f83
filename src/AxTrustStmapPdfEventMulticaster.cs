/*
 * Forwards callbacks from the COM control's event interface to the AxTrustStmapPdf wrapper,
 * packing each callback's arguments into a matching event object and passing it to the wrapper's
 * Raise method with the wrapper as sender.
 */
namespace AxTrustStmapPdfLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface and no generated
    /// class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxTrustStmapPdfEventMulticaster : TrustStmapPdfLib._DTrustStmapPdfEvents {
        
        private AxTrustStmapPdf parent;
        
        /// <summary>
        /// A null parent makes every callback below throw NullReferenceException.
        /// </summary>
        public AxTrustStmapPdfEventMulticaster(AxTrustStmapPdf parent) {
            this.parent = parent;
        }
        
        public virtual void AfterUploadFile(string str) {
            _DTrustStmapPdfEvents_AfterUploadFileEvent e = new _DTrustStmapPdfEvents_AfterUploadFileEvent(str);
            parent.RaiseOnAfterUploadFile(parent, e);
        }
        
        /// <summary>
        /// The status code and response text reach the handlers unchanged.
        /// </summary>
        public virtual void UploadFileCallback(int statusCode, string response) {
            _DTrustStmapPdfEvents_UploadFileCallbackEvent e = new _DTrustStmapPdfEvents_UploadFileCallbackEvent(statusCode, response);
            parent.RaiseOnUploadFileCallback(parent, e);
        }
        
        public virtual void AfterDelSignature(string str) {
            _DTrustStmapPdfEvents_AfterDelSignatureEvent e = new _DTrustStmapPdfEvents_AfterDelSignatureEvent(str);
            parent.RaiseOnAfterDelSignature(parent, e);
        }
        
        public virtual void AfterSignPDF(string str) {
            _DTrustStmapPdfEvents_AfterSignPDFEvent e = new _DTrustStmapPdfEvents_AfterSignPDFEvent(str);
            parent.RaiseOnAfterSignPDF(parent, e);
        }
    }
}
