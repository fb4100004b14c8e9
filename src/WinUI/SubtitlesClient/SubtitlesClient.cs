namespace WinUI.SubtitlesClient {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SubtitlesClientSoap", Namespace="http://www.caption-service.example/")]
    public class SubtitlesClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback IsNewVersionAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNumberOfOnlineUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLiveToolbarContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLiveToolbarContent2OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        private IsNewVersionAvailableCompletedEventHandler isNewVersionAvailableCompletedHandler;
        
        private GetNumberOfOnlineUsersCompletedEventHandler getNumberOfOnlineUsersCompletedHandler;
        
        private GetLiveToolbarContentCompletedEventHandler getLiveToolbarContentCompletedHandler;
        
        private GetLiveToolbarContent2CompletedEventHandler getLiveToolbarContent2CompletedHandler;

        /// <remarks/>
        public SubtitlesClient() {
            this.Url = global::WinUI.Properties.Settings.Default.SubtitlesClient_SubtitlesClientAPI_SubtitlesClient;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event IsNewVersionAvailableCompletedEventHandler IsNewVersionAvailableCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.isNewVersionAvailableCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.isNewVersionAvailableCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetNumberOfOnlineUsersCompletedEventHandler GetNumberOfOnlineUsersCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getNumberOfOnlineUsersCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getNumberOfOnlineUsersCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetLiveToolbarContentCompletedEventHandler GetLiveToolbarContentCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getLiveToolbarContentCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getLiveToolbarContentCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetLiveToolbarContent2CompletedEventHandler GetLiveToolbarContent2Completed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getLiveToolbarContent2CompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getLiveToolbarContent2CompletedHandler -= value;
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.caption-service.example/IsNewVersionAvailable", RequestNamespace="http://www.caption-service.example/", ResponseNamespace="http://www.caption-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsNewVersionAvailable(string appVersion, out string newestVersion) {
            object[] results = this.Invoke("IsNewVersionAvailable", new object[] {
                        appVersion});
            newestVersion = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsNewVersionAvailableAsync(string appVersion) {
            this.IsNewVersionAvailableAsync(appVersion, null);
        }
        
        /// <remarks/>
        public void IsNewVersionAvailableAsync(string appVersion, object userState) {
            if ((this.IsNewVersionAvailableOperationCompleted == null)) {
                this.IsNewVersionAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsNewVersionAvailableOperationCompleted);
            }
            this.InvokeAsync("IsNewVersionAvailable", new object[] {
                        appVersion}, this.IsNewVersionAvailableOperationCompleted, userState);
        }
        
        private void OnIsNewVersionAvailableOperationCompleted(object arg) {
            if ((this.isNewVersionAvailableCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isNewVersionAvailableCompletedHandler(this, new IsNewVersionAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.caption-service.example/GetNumberOfOnlineUsers", RequestNamespace="http://www.caption-service.example/", ResponseNamespace="http://www.caption-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetNumberOfOnlineUsers(System.Guid id, string version) {
            object[] results = this.Invoke("GetNumberOfOnlineUsers", new object[] {
                        id,
                        version});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetNumberOfOnlineUsersAsync(System.Guid id, string version) {
            this.GetNumberOfOnlineUsersAsync(id, version, null);
        }
        
        /// <remarks/>
        public void GetNumberOfOnlineUsersAsync(System.Guid id, string version, object userState) {
            if ((this.GetNumberOfOnlineUsersOperationCompleted == null)) {
                this.GetNumberOfOnlineUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNumberOfOnlineUsersOperationCompleted);
            }
            this.InvokeAsync("GetNumberOfOnlineUsers", new object[] {
                        id,
                        version}, this.GetNumberOfOnlineUsersOperationCompleted, userState);
        }
        
        private void OnGetNumberOfOnlineUsersOperationCompleted(object arg) {
            if ((this.getNumberOfOnlineUsersCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNumberOfOnlineUsersCompletedHandler(this, new GetNumberOfOnlineUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.caption-service.example/GetLiveToolbarContent", RequestNamespace="http://www.caption-service.example/", ResponseNamespace="http://www.caption-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetLiveToolbarContent(string language, out string content, out string error) {
            object[] results = this.Invoke("GetLiveToolbarContent", new object[] {
                        language});
            content = ((string)(results[1]));
            error = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetLiveToolbarContentAsync(string language) {
            this.GetLiveToolbarContentAsync(language, null);
        }
        
        /// <remarks/>
        public void GetLiveToolbarContentAsync(string language, object userState) {
            if ((this.GetLiveToolbarContentOperationCompleted == null)) {
                this.GetLiveToolbarContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLiveToolbarContentOperationCompleted);
            }
            this.InvokeAsync("GetLiveToolbarContent", new object[] {
                        language}, this.GetLiveToolbarContentOperationCompleted, userState);
        }
        
        private void OnGetLiveToolbarContentOperationCompleted(object arg) {
            if ((this.getLiveToolbarContentCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLiveToolbarContentCompletedHandler(this, new GetLiveToolbarContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.caption-service.example/GetLiveToolbarContent2", RequestNamespace="http://www.caption-service.example/", ResponseNamespace="http://www.caption-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetLiveToolbarContent2(System.Guid id, string language, out string content, out string error) {
            object[] results = this.Invoke("GetLiveToolbarContent2", new object[] {
                        id,
                        language});
            content = ((string)(results[1]));
            error = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetLiveToolbarContent2Async(System.Guid id, string language) {
            this.GetLiveToolbarContent2Async(id, language, null);
        }
        
        /// <remarks/>
        public void GetLiveToolbarContent2Async(System.Guid id, string language, object userState) {
            if ((this.GetLiveToolbarContent2OperationCompleted == null)) {
                this.GetLiveToolbarContent2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLiveToolbarContent2OperationCompleted);
            }
            this.InvokeAsync("GetLiveToolbarContent2", new object[] {
                        id,
                        language}, this.GetLiveToolbarContent2OperationCompleted, userState);
        }
        
        private void OnGetLiveToolbarContent2OperationCompleted(object arg) {
            if ((this.getLiveToolbarContent2CompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLiveToolbarContent2CompletedHandler(this, new GetLiveToolbarContent2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    public delegate void IsNewVersionAvailableCompletedEventHandler(object sender, IsNewVersionAvailableCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetNumberOfOnlineUsersCompletedEventHandler(object sender, GetNumberOfOnlineUsersCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetLiveToolbarContentCompletedEventHandler(object sender, GetLiveToolbarContentCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetLiveToolbarContent2CompletedEventHandler(object sender, GetLiveToolbarContent2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsNewVersionAvailableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsNewVersionAvailableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string newestVersion {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetNumberOfOnlineUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetNumberOfOnlineUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLiveToolbarContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLiveToolbarContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string content {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string error {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLiveToolbarContent2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLiveToolbarContent2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string content {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string error {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
}
