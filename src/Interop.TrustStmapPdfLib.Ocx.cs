/*
 * Hosts a COM ActiveX control inside a Windows Forms control by deriving from AxHost, using the
 * class id given in its attributes. Once AxHost has created the control, AttachInterfaces casts it
 * to the dispatch interface and keeps it in the ocx field. Each wrapper method then checks that
 * field and forwards its arguments and result to the member of the same name. CreateSink connects
 * a sink object to the control's event connection point, and the internal Raise methods turn its
 * notifications into four .NET events. The ocx field and the connection cookie are the shared
 * state, and each stays unset if the step that assigns it fails.
 */
namespace AxTrustStmapPdfLib {
    using System;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// DesignTimeVisible puts the control in the designer toolbox, and the Clsid attribute carries
    /// the same class id the constructor passes to AxHost. DefaultEvent makes AfterUploadFile the
    /// event the designer wires up when the control is double-clicked.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{fb5ad56c-f06c-3019-b26a-4e4a36103c87}")]
    [System.ComponentModel.DefaultEventAttribute("AfterUploadFile")]
    public class AxTrustStmapPdf : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed reference to the running control, assigned only by AttachInterfaces; while it is
        /// null every wrapper method throws InvalidActiveXStateException instead of calling
        /// through.
        /// </summary>
        private TrustStmapPdfLib._DTrustStmapPdf ocx;
        
        /// <summary>
        /// Sink object built in CreateSink around this instance and handed to the connection point,
        /// so the control's event calls land on it.
        /// </summary>
        private AxTrustStmapPdfEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle returned when the sink is advised; DetachSink disconnects through it,
        /// and it stays null when CreateSink fails.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// AxHost uses the class id passed here to create the control, and it equals the Clsid
        /// attribute above; the about-box delegate lets the designer's About command reach
        /// AboutBox.
        /// </summary>
        public AxTrustStmapPdf() : 
                base("fb5ad56c-f06c-3019-b26a-4e4a36103c87") {
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// The backing delegates for these four events stay null until a handler is added, and the
        /// matching Raise method below invokes them.
        /// </summary>
        public event _DTrustStmapPdfEvents_AfterUploadFileEventHandler AfterUploadFile;
        
        public event _DTrustStmapPdfEvents_UploadFileCallbackEventHandler UploadFileCallback;
        
        public event _DTrustStmapPdfEvents_AfterDelSignatureEventHandler AfterDelSignature;
        
        public event _DTrustStmapPdfEvents_AfterSignPDFEventHandler AfterSignPDF;
        
        /// <summary>
        /// Every wrapper from here down follows one pattern: if ocx was never stored or the cast
        /// failed, it throws InvalidActiveXStateException naming the member with the MethodInvoke
        /// kind; otherwise it calls the member of the same name and returns its result unchanged.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// pszFilePath is a single sbyte passed by reference, so whatever the control writes into
        /// it shows up in the caller's variable after the call; the int result comes straight from
        /// the control.
        /// </summary>
        public virtual int OpenFile(ref sbyte pszFilePath, int nPbs) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenFile(ref pszFilePath, nPbs);
        }
        
        public virtual void CloseFile() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseFile();
        }
        
        /// <summary>
        /// The navigation wrappers take no arguments and return nothing, so whether the page
        /// changed has to be read back with GetCurrentPage.
        /// </summary>
        public virtual void PageUp() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageUp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PageUp();
        }
        
        public virtual void PageDown() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageDown", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PageDown();
        }
        
        public virtual void PageGo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageGo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PageGo();
        }
        
        public virtual void GoPage() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GoPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoPage();
        }
        
        /// <summary>
        /// nPage is forwarded without any range test against GetPageCount, so handling of pages out
        /// of range is left to the control.
        /// </summary>
        public virtual void GotoPage(int nPage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GotoPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GotoPage(nPage);
        }
        
        public virtual void Zoom(int nResolution) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Zoom(nResolution);
        }
        
        public virtual void ZoomIn() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomIn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomIn();
        }
        
        public virtual void ZoomOut() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZoomOut();
        }
        
        /// <summary>
        /// zDelta is a short, so a caller holding an int delta must bring it into the range -32768
        /// to 32767 before the call.
        /// </summary>
        public virtual void ScrollView(short zDelta) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScrollView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ScrollView(zDelta);
        }
        
        /// <summary>
        /// Toolbar and side bar visibility are set only through these calls; this class has no
        /// property reporting their current state.
        /// </summary>
        public virtual void ShowToolBar() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowToolBar();
        }
        
        public virtual void HideToolBar() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HideToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.HideToolBar();
        }
        
        public virtual string GetFileName() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFileName();
        }
        
        public virtual void SetBtnStyle(int nStyle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBtnStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetBtnStyle(nStyle);
        }
        
        /// <summary>
        /// Unlike OpenFile, the path goes in as a managed string, which COM interop marshals as a
        /// BSTR.
        /// </summary>
        public virtual int OpenFileEx(string bstrFilePath, int nPbs) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenFileEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenFileEx(bstrFilePath, nPbs);
        }
        
        /// <summary>
        /// Both arguments and the int result pass through unchanged; this wrapper neither checks
        /// the target path nor interprets nCopyIfExists.
        /// </summary>
        public virtual int SaveAsFile(string bstrNewFileName, int nCopyIfExists) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveAsFile(bstrNewFileName, nCopyIfExists);
        }
        
        public virtual int GetDocSignNumber() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDocSignNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDocSignNumber();
        }
        
        public virtual bool IsSignValid() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsSignValid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsSignValid();
        }
        
        /// <summary>
        /// nIdx is forwarded unchecked and the control's int result is returned as is.
        /// </summary>
        public virtual int CheckSignValid(int nIdx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckSignValid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CheckSignValid(nIdx);
        }
        
        public virtual void ShowToolbarBtn(string bstrBtnName, int nVisible) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolbarBtn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowToolbarBtn(bstrBtnName, nVisible);
        }
        
        /// <summary>
        /// Both ints go by reference, so any values the control writes back replace the caller's
        /// pfn and nameContainer after the call.
        /// </summary>
        public virtual void FileNameCallback(ref int pfn, ref int nameContainer) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileNameCallback", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FileNameCallback(ref pfn, ref nameContainer);
        }
        
        /// <summary>
        /// The JSON text is passed through as is; this wrapper neither builds nor parses it.
        /// </summary>
        public virtual int OpenFileByHwSign(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenFileByHwSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenFileByHwSign(bstrJson);
        }
        
        public virtual void SetUploadParam(string url, string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUploadParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetUploadParam(url, filename);
        }
        
        public virtual string GetCurrentFilePath() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCurrentFilePath();
        }
        
        /// <summary>
        /// As with the other JSON-taking wrappers, the argument and the control's string reply both
        /// pass through unparsed.
        /// </summary>
        public virtual string GetStampData(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStampData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStampData(bstrJson);
        }
        
        public virtual string CreateStampWithText(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateStampWithText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateStampWithText(bstrJson);
        }
        
        public virtual string GetCertList(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCertList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCertList(bstrJson);
        }
        
        public virtual string SignPdf(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SignPdf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SignPdf(bstrJson);
        }
        
        public virtual string RemoveStamp(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveStamp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RemoveStamp(bstrJson);
        }
        
        /// <summary>
        /// The three strings are forwarded in the order id, user, password, and nothing is stored
        /// in this class.
        /// </summary>
        public virtual void SetCloudKeyParam(string id, string user, string password) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCloudKeyParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCloudKeyParam(id, user, password);
        }
        
        public virtual string AddQRCode(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddQRCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddQRCode(bstrJson);
        }
        
        /// <summary>
        /// url, filepath and filename are forwarded in that order, and the control's int result is
        /// returned without interpretation.
        /// </summary>
        public virtual int HttppostUploadFile(string url, string filepath, string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttppostUploadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HttppostUploadFile(url, filepath, filename);
        }
        
        public virtual string GetVersion() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVersion();
        }
        
        public virtual string GetSignatureInfo(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSignatureInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSignatureInfo(bstrJson);
        }
        
        public virtual void ShowSideBar(int nTab) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowSideBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowSideBar(nTab);
        }
        
        public virtual void HideSideBar() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HideSideBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.HideSideBar();
        }
        
        public virtual void ExitStamp() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExitStamp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExitStamp();
        }
        
        public virtual int GetDocSignTimes() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDocSignTimes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDocSignTimes();
        }
        
        public virtual string Ep_GetSignatureInfo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Ep_GetSignatureInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Ep_GetSignatureInfo();
        }
        
        public virtual string Ep_GetSignInfoFromFile(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Ep_GetSignInfoFromFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Ep_GetSignInfoFromFile(bstrJson);
        }
        
        /// <summary>
        /// Takes the same three strings in the same order as HttppostUploadFile and likewise
        /// returns the control's int unchanged.
        /// </summary>
        public virtual int Ep_MergeSign(string url, string filepath, string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Ep_MergeSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Ep_MergeSign(url, filepath, filename);
        }
        
        public virtual string GetStampInfo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStampInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStampInfo();
        }
        
        public virtual void SetHideInfo(string bstrJson) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHideInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHideInfo(bstrJson);
        }
        
        /// <summary>
        /// Page count and current page come straight from the control; this class keeps no paging
        /// state, so callers read them again after PageUp, PageDown or GotoPage.
        /// </summary>
        public virtual int GetPageCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPageCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPageCount();
        }
        
        public virtual int GetCurrentPage() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCurrentPage();
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. The cookie advises the sink on the connection point
        /// for the event interface of the object in ocx, so ocx must already be set by
        /// AttachInterfaces. Any exception is swallowed, which leaves cookie unassigned and the
        /// control's notifications undelivered.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxTrustStmapPdfEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TrustStmapPdfLib._DTrustStmapPdfEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this when events are unhooked. If CreateSink never assigned cookie, the
        /// Disconnect call throws a NullReferenceException, the catch ignores it, and detaching
        /// does nothing.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the control exists. GetOcx returns the underlying object and the
        /// cast binds it to the dispatch interface; if either throws, the exception is swallowed
        /// and ocx stays null, so every wrapper then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((TrustStmapPdfLib._DTrustStmapPdf)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// The four Raise methods are internal, so code outside the assembly cannot fire these
        /// events, and nothing in this class calls them. Each passes sender and the argument object
        /// straight to subscribers and does nothing when no handler is attached.
        /// </summary>
        internal void RaiseOnAfterUploadFile(object sender, _DTrustStmapPdfEvents_AfterUploadFileEvent e)
        {
            if (AfterUploadFile != null) AfterUploadFile(sender, e);
        }
        
        internal void RaiseOnUploadFileCallback(object sender, _DTrustStmapPdfEvents_UploadFileCallbackEvent e)
        {
            // Same pattern for the upload callback, whose argument object carries a status code
            // and a response string.
            if (UploadFileCallback != null) UploadFileCallback(sender, e);
        }
        
        internal void RaiseOnAfterDelSignature(object sender, _DTrustStmapPdfEvents_AfterDelSignatureEvent e)
        {
            if (AfterDelSignature != null) AfterDelSignature(sender, e);
        }
        
        /// <summary>
        /// A multicast delegate's handler list is fixed once the call starts, so a handler removed
        /// during this invocation still runs for this call.
        /// </summary>
        internal void RaiseOnAfterSignPDF(object sender, _DTrustStmapPdfEvents_AfterSignPDFEvent e)
        {
            if (AfterSignPDF != null) AfterSignPDF(sender, e);
        }
    }
}
