namespace MultiFileUpload.UploadServiceAsmx {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MixObjectsHttpPostClient : System.ServiceModel.ClientBase<MixObjectsHttpPost>, MixObjectsHttpPost {
        
        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate onBeginADMediaDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate onEndADMediaDelegate;

        private System.Threading.SendOrPostCallback onADMediaCompletedDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate onBeginChartDataDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate onEndChartDataDelegate;

        private System.Threading.SendOrPostCallback onChartDataCompletedDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate onBeginAlbumDataDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate onEndAlbumDataDelegate;

        private System.Threading.SendOrPostCallback onAlbumDataCompletedDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate onBeginOpenDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate onEndOpenDelegate;

        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate onBeginCloseDelegate;

        private System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate onEndCloseDelegate;

        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public MixObjectsHttpPostClient() {
        }
        
#if NETFRAMEWORK // endpoints named in app.config: the .NET WCF client reads no app.config
        public MixObjectsHttpPostClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MixObjectsHttpPostClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MixObjectsHttpPostClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
#endif
        
        public MixObjectsHttpPostClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ADMediaCompletedEventArgs2> ADMediaCompleted;

        public event System.EventHandler<ChartDataCompletedEventArgs2> ChartDataCompleted;

        public event System.EventHandler<AlbumDataCompletedEventArgs2> AlbumDataCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MixObjectsHttpPost.BeginADMedia(MultiFileUpload.UploadServiceAsmx.ADMediaRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginADMedia(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginADMedia(string pagename, string forumid, System.AsyncCallback callback, object asyncState) {
            MultiFileUpload.UploadServiceAsmx.ADMediaRequest1 inValue = new MultiFileUpload.UploadServiceAsmx.ADMediaRequest1();
            inValue.pagename = pagename;
            inValue.forumid = forumid;
            return ((MixObjectsHttpPost)(this)).BeginADMedia(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MultiFileUpload.UploadServiceAsmx.ADMediaResponse1 MixObjectsHttpPost.EndADMedia(System.IAsyncResult result) {
            return base.Channel.EndADMedia(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndADMedia(System.IAsyncResult result) {
            MultiFileUpload.UploadServiceAsmx.ADMediaResponse1 retVal = ((MixObjectsHttpPost)(this)).EndADMedia(result);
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
                System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs)(state));
                this.ADMediaCompleted(this, new ADMediaCompletedEventArgs2(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ADMediaAsync(string pagename, string forumid) {
            this.ADMediaAsync(pagename, forumid, null);
        }
        
        public void ADMediaAsync(string pagename, string forumid, object userState) {
            if ((this.onBeginADMediaDelegate == null)) {
                this.onBeginADMediaDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate(this.OnBeginADMedia);
            }
            if ((this.onEndADMediaDelegate == null)) {
                this.onEndADMediaDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate(this.OnEndADMedia);
            }
            if ((this.onADMediaCompletedDelegate == null)) {
                this.onADMediaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnADMediaCompleted);
            }
            base.InvokeAsync(this.onBeginADMediaDelegate, new object[] {
                        pagename,
                        forumid}, this.onEndADMediaDelegate, this.onADMediaCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MixObjectsHttpPost.BeginChartData(MultiFileUpload.UploadServiceAsmx.ChartDataRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChartData(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginChartData(string topicid, System.AsyncCallback callback, object asyncState) {
            MultiFileUpload.UploadServiceAsmx.ChartDataRequest1 inValue = new MultiFileUpload.UploadServiceAsmx.ChartDataRequest1();
            inValue.topicid = topicid;
            return ((MixObjectsHttpPost)(this)).BeginChartData(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MultiFileUpload.UploadServiceAsmx.ChartDataResponse1 MixObjectsHttpPost.EndChartData(System.IAsyncResult result) {
            return base.Channel.EndChartData(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndChartData(System.IAsyncResult result) {
            MultiFileUpload.UploadServiceAsmx.ChartDataResponse1 retVal = ((MixObjectsHttpPost)(this)).EndChartData(result);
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
                System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs)(state));
                this.ChartDataCompleted(this, new ChartDataCompletedEventArgs2(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChartDataAsync(string topicid) {
            this.ChartDataAsync(topicid, null);
        }
        
        public void ChartDataAsync(string topicid, object userState) {
            if ((this.onBeginChartDataDelegate == null)) {
                this.onBeginChartDataDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate(this.OnBeginChartData);
            }
            if ((this.onEndChartDataDelegate == null)) {
                this.onEndChartDataDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate(this.OnEndChartData);
            }
            if ((this.onChartDataCompletedDelegate == null)) {
                this.onChartDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChartDataCompleted);
            }
            base.InvokeAsync(this.onBeginChartDataDelegate, new object[] {
                        topicid}, this.onEndChartDataDelegate, this.onChartDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MixObjectsHttpPost.BeginAlbumData(MultiFileUpload.UploadServiceAsmx.AlbumDataRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAlbumData(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginAlbumData(string albumid, System.AsyncCallback callback, object asyncState) {
            MultiFileUpload.UploadServiceAsmx.AlbumDataRequest1 inValue = new MultiFileUpload.UploadServiceAsmx.AlbumDataRequest1();
            inValue.albumid = albumid;
            return ((MixObjectsHttpPost)(this)).BeginAlbumData(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MultiFileUpload.UploadServiceAsmx.AlbumDataResponse1 MixObjectsHttpPost.EndAlbumData(System.IAsyncResult result) {
            return base.Channel.EndAlbumData(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndAlbumData(System.IAsyncResult result) {
            MultiFileUpload.UploadServiceAsmx.AlbumDataResponse1 retVal = ((MixObjectsHttpPost)(this)).EndAlbumData(result);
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
                System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs)(state));
                this.AlbumDataCompleted(this, new AlbumDataCompletedEventArgs2(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AlbumDataAsync(string albumid) {
            this.AlbumDataAsync(albumid, null);
        }
        
        public void AlbumDataAsync(string albumid, object userState) {
            if ((this.onBeginAlbumDataDelegate == null)) {
                this.onBeginAlbumDataDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate(this.OnBeginAlbumData);
            }
            if ((this.onEndAlbumDataDelegate == null)) {
                this.onEndAlbumDataDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate(this.OnEndAlbumData);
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
                System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MixObjectsHttpPost>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<MixObjectsHttpPost>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override MixObjectsHttpPost CreateChannel() {
            return new MixObjectsHttpPostClientChannel(this);
        }
        
        private class MixObjectsHttpPostClientChannel : System.ServiceModel.ClientBase<MixObjectsHttpPost>.ChannelBase<MixObjectsHttpPost>, MixObjectsHttpPost {
            
            public MixObjectsHttpPostClientChannel(System.ServiceModel.ClientBase<MixObjectsHttpPost> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginADMedia(MultiFileUpload.UploadServiceAsmx.ADMediaRequest1 request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ADMedia", _args, callback, asyncState);
                return _result;
            }
            
            public MultiFileUpload.UploadServiceAsmx.ADMediaResponse1 EndADMedia(System.IAsyncResult result) {
                object[] _args = new object[0];
                MultiFileUpload.UploadServiceAsmx.ADMediaResponse1 _result = ((MultiFileUpload.UploadServiceAsmx.ADMediaResponse1)(base.EndInvoke("ADMedia", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginChartData(MultiFileUpload.UploadServiceAsmx.ChartDataRequest1 request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ChartData", _args, callback, asyncState);
                return _result;
            }
            
            public MultiFileUpload.UploadServiceAsmx.ChartDataResponse1 EndChartData(System.IAsyncResult result) {
                object[] _args = new object[0];
                MultiFileUpload.UploadServiceAsmx.ChartDataResponse1 _result = ((MultiFileUpload.UploadServiceAsmx.ChartDataResponse1)(base.EndInvoke("ChartData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAlbumData(MultiFileUpload.UploadServiceAsmx.AlbumDataRequest1 request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("AlbumData", _args, callback, asyncState);
                return _result;
            }
            
            public MultiFileUpload.UploadServiceAsmx.AlbumDataResponse1 EndAlbumData(System.IAsyncResult result) {
                object[] _args = new object[0];
                MultiFileUpload.UploadServiceAsmx.AlbumDataResponse1 _result = ((MultiFileUpload.UploadServiceAsmx.AlbumDataResponse1)(base.EndInvoke("AlbumData", _args, result)));
                return _result;
            }
        }
    }
}
