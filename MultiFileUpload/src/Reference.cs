namespace MultiFileUpload.UploadServiceAsmx {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ADMediaResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=0)]
        public string @string;
        
        public ADMediaResponse() {
        }
        
        public ADMediaResponse(string @string) {
            this.@string = @string;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AlbumDataResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=0)]
        public string @string;
        
        public AlbumDataResponse() {
        }
        
        public AlbumDataResponse(string @string) {
            this.@string = @string;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ADMediaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string pagename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string forumid;
        
        public ADMediaRequest() {
        }
        
        public ADMediaRequest(string pagename, string forumid) {
            this.pagename = pagename;
            this.forumid = forumid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ChartDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string topicid;
        
        public ChartDataRequest() {
        }
        
        public ChartDataRequest(string topicid) {
            this.topicid = topicid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class MixObjectsHttpGetClient : System.ServiceModel.ClientBase<MixObjectsHttpGet>, MixObjectsHttpGet {

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate onBeginADMediaDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate onEndADMediaDelegate;

        private System.Threading.SendOrPostCallback onADMediaCompletedDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate onBeginChartDataDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate onEndChartDataDelegate;

        private System.Threading.SendOrPostCallback onChartDataCompletedDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate onBeginAlbumDataDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate onEndAlbumDataDelegate;

        private System.Threading.SendOrPostCallback onAlbumDataCompletedDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate onBeginOpenDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate onEndOpenDelegate;

        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate onBeginCloseDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate onEndCloseDelegate;

        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public event System.EventHandler<ADMediaCompletedEventArgs1> ADMediaCompleted;
        
        public event System.EventHandler<ChartDataCompletedEventArgs1> ChartDataCompleted;
        
        public event System.EventHandler<AlbumDataCompletedEventArgs1> AlbumDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        public MixObjectsHttpGetClient() {
        }

#if NETFRAMEWORK // endpoints named in app.config: the .NET WCF client reads no app.config
        public MixObjectsHttpGetClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MixObjectsHttpGetClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MixObjectsHttpGetClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
#endif
        
        public MixObjectsHttpGetClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MixObjectsHttpGet.BeginADMedia(ADMediaRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginADMedia(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginADMedia(string pagename, string forumid, System.AsyncCallback callback, object asyncState) {
            ADMediaRequest inValue = new ADMediaRequest();
            inValue.pagename = pagename;
            inValue.forumid = forumid;
            return ((MixObjectsHttpGet)(this)).BeginADMedia(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ADMediaResponse MixObjectsHttpGet.EndADMedia(System.IAsyncResult result) {
            return base.Channel.EndADMedia(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndADMedia(System.IAsyncResult result) {
            ADMediaResponse retVal = ((MixObjectsHttpGet)(this)).EndADMedia(result);
            return retVal.@string;
        }
        
        private System.IAsyncResult OnBeginADMedia(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pagename = ((string)(inValues[0]));
            string forumid = ((string)(inValues[1]));
            return this.BeginADMedia(pagename, forumid, callback, asyncState);
        }
        
        private object[] OnEndADMedia(System.IAsyncResult result) {
            string retVal = this.EndADMedia(result);
            return new object[] {
                    retVal};
        }
        
        private void OnADMediaCompleted(object state) {
            if ((this.ADMediaCompleted != null)) {
                System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs)(state));
                this.ADMediaCompleted(this, new ADMediaCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ADMediaAsync(string pagename, string forumid) {
            this.ADMediaAsync(pagename, forumid, null);
        }
        
        public void ADMediaAsync(string pagename, string forumid, object userState) {
            if ((this.onBeginADMediaDelegate == null)) {
                this.onBeginADMediaDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate(this.OnBeginADMedia);
            }
            if ((this.onEndADMediaDelegate == null)) {
                this.onEndADMediaDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate(this.OnEndADMedia);
            }
            if ((this.onADMediaCompletedDelegate == null)) {
                this.onADMediaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnADMediaCompleted);
            }
            base.InvokeAsync(this.onBeginADMediaDelegate, new object[] {
                        pagename,
                        forumid}, this.onEndADMediaDelegate, this.onADMediaCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MixObjectsHttpGet.BeginChartData(ChartDataRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChartData(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginChartData(string topicid, System.AsyncCallback callback, object asyncState) {
            ChartDataRequest inValue = new ChartDataRequest();
            inValue.topicid = topicid;
            return ((MixObjectsHttpGet)(this)).BeginChartData(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChartDataResponse MixObjectsHttpGet.EndChartData(System.IAsyncResult result) {
            return base.Channel.EndChartData(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndChartData(System.IAsyncResult result) {
            ChartDataResponse retVal = ((MixObjectsHttpGet)(this)).EndChartData(result);
            return retVal.@string;
        }
        
        private System.IAsyncResult OnBeginChartData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string topicid = ((string)(inValues[0]));
            return this.BeginChartData(topicid, callback, asyncState);
        }
        
        private object[] OnEndChartData(System.IAsyncResult result) {
            string retVal = this.EndChartData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChartDataCompleted(object state) {
            if ((this.ChartDataCompleted != null)) {
                System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs)(state));
                this.ChartDataCompleted(this, new ChartDataCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChartDataAsync(string topicid) {
            this.ChartDataAsync(topicid, null);
        }
        
        public void ChartDataAsync(string topicid, object userState) {
            if ((this.onBeginChartDataDelegate == null)) {
                this.onBeginChartDataDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate(this.OnBeginChartData);
            }
            if ((this.onEndChartDataDelegate == null)) {
                this.onEndChartDataDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate(this.OnEndChartData);
            }
            if ((this.onChartDataCompletedDelegate == null)) {
                this.onChartDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChartDataCompleted);
            }
            base.InvokeAsync(this.onBeginChartDataDelegate, new object[] {
                        topicid}, this.onEndChartDataDelegate, this.onChartDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MixObjectsHttpGet.BeginAlbumData(AlbumDataRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAlbumData(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginAlbumData(string albumid, System.AsyncCallback callback, object asyncState) {
            AlbumDataRequest inValue = new AlbumDataRequest();
            inValue.albumid = albumid;
            return ((MixObjectsHttpGet)(this)).BeginAlbumData(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AlbumDataResponse MixObjectsHttpGet.EndAlbumData(System.IAsyncResult result) {
            return base.Channel.EndAlbumData(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndAlbumData(System.IAsyncResult result) {
            AlbumDataResponse retVal = ((MixObjectsHttpGet)(this)).EndAlbumData(result);
            return retVal.@string;
        }
        
        private System.IAsyncResult OnBeginAlbumData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string albumid = ((string)(inValues[0]));
            return this.BeginAlbumData(albumid, callback, asyncState);
        }
        
        private object[] OnEndAlbumData(System.IAsyncResult result) {
            string retVal = this.EndAlbumData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAlbumDataCompleted(object state) {
            if ((this.AlbumDataCompleted != null)) {
                System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs)(state));
                this.AlbumDataCompleted(this, new AlbumDataCompletedEventArgs1(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AlbumDataAsync(string albumid) {
            this.AlbumDataAsync(albumid, null);
        }
        
        public void AlbumDataAsync(string albumid, object userState) {
            if ((this.onBeginAlbumDataDelegate == null)) {
                this.onBeginAlbumDataDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate(this.OnBeginAlbumData);
            }
            if ((this.onEndAlbumDataDelegate == null)) {
                this.onEndAlbumDataDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate(this.OnEndAlbumData);
            }
            if ((this.onAlbumDataCompletedDelegate == null)) {
                this.onAlbumDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAlbumDataCompleted);
            }
            base.InvokeAsync(this.onBeginAlbumDataDelegate, new object[] {
                        albumid}, this.onEndAlbumDataDelegate, this.onAlbumDataCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpGet>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpGet>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override MixObjectsHttpGet CreateChannel() {
            return new MixObjectsHttpGetClientChannel(this);
        }
        
        private class MixObjectsHttpGetClientChannel : System.ServiceModel.ClientBase<MixObjectsHttpGet>.ChannelBase<MixObjectsHttpGet>, MixObjectsHttpGet {
            
            public MixObjectsHttpGetClientChannel(System.ServiceModel.ClientBase<MixObjectsHttpGet> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginADMedia(ADMediaRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ADMedia", _args, callback, asyncState);
                return _result;
            }
            
            public ADMediaResponse EndADMedia(System.IAsyncResult result) {
                object[] _args = new object[0];
                ADMediaResponse _result = ((ADMediaResponse)(base.EndInvoke("ADMedia", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginChartData(ChartDataRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ChartData", _args, callback, asyncState);
                return _result;
            }
            
            public ChartDataResponse EndChartData(System.IAsyncResult result) {
                object[] _args = new object[0];
                ChartDataResponse _result = ((ChartDataResponse)(base.EndInvoke("ChartData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAlbumData(AlbumDataRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("AlbumData", _args, callback, asyncState);
                return _result;
            }
            
            public AlbumDataResponse EndAlbumData(System.IAsyncResult result) {
                object[] _args = new object[0];
                AlbumDataResponse _result = ((AlbumDataResponse)(base.EndInvoke("AlbumData", _args, result)));
                return _result;
            }
        }
    }
}
