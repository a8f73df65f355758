#pragma warning disable 1591

namespace MultiFileUpload.UploadServiceAsmx {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Galrofen.Web.Services")]
    public partial class CredentialInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string authTokenField;
        
        private int userIDField;
        
        private string passwordField;
        
        private int forumIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AuthToken {
            get {
                return this.authTokenField;
            }
            set {
                this.authTokenField = value;
                this.RaisePropertyChanged("AuthToken");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
                this.RaisePropertyChanged("UserID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ForumID {
            get {
                return this.forumIDField;
            }
            set {
                this.forumIDField = value;
                this.RaisePropertyChanged("ForumID");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Galrofen.Web.Services")]
    public partial class UploadSetInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string attachExtensionsField;
        
        private string attachExtensionsNoSizeField;
        
        private int maxTodaySizeField;
        
        private int attachSizeField;
        
        private bool canPostAttachField;
        
        private int maxAttachSizeField;
        
        private string errMessageField;
        
        private int maxattachmentsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AttachExtensions {
            get {
                return this.attachExtensionsField;
            }
            set {
                this.attachExtensionsField = value;
                this.RaisePropertyChanged("AttachExtensions");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AttachExtensionsNoSize {
            get {
                return this.attachExtensionsNoSizeField;
            }
            set {
                this.attachExtensionsNoSizeField = value;
                this.RaisePropertyChanged("AttachExtensionsNoSize");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int MaxTodaySize {
            get {
                return this.maxTodaySizeField;
            }
            set {
                this.maxTodaySizeField = value;
                this.RaisePropertyChanged("MaxTodaySize");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int AttachSize {
            get {
                return this.attachSizeField;
            }
            set {
                this.attachSizeField = value;
                this.RaisePropertyChanged("AttachSize");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool CanPostAttach {
            get {
                return this.canPostAttachField;
            }
            set {
                this.canPostAttachField = value;
                this.RaisePropertyChanged("CanPostAttach");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int MaxAttachSize {
            get {
                return this.maxAttachSizeField;
            }
            set {
                this.maxAttachSizeField = value;
                this.RaisePropertyChanged("MaxAttachSize");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ErrMessage {
            get {
                return this.errMessageField;
            }
            set {
                this.errMessageField = value;
                this.RaisePropertyChanged("ErrMessage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int Maxattachments {
            get {
                return this.maxattachmentsField;
            }
            set {
                this.maxattachmentsField = value;
                this.RaisePropertyChanged("Maxattachments");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StoreFileAdvanced", WrapperNamespace="Galrofen.Web.Services", IsWrapped=true)]
    public partial class StoreFileAdvancedRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=0)]
        public string fileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=2)]
        public int dataLength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=3)]
        public string parameters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=4)]
        public bool firstChunk;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=5)]
        public bool lastChunk;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=6)]
        public CredentialInfo creinfo;
        
        public StoreFileAdvancedRequest() {
        }
        
        public StoreFileAdvancedRequest(string fileName, byte[] data, int dataLength, string parameters, bool firstChunk, bool lastChunk, CredentialInfo creinfo) {
            this.fileName = fileName;
            this.data = data;
            this.dataLength = dataLength;
            this.parameters = parameters;
            this.firstChunk = firstChunk;
            this.lastChunk = lastChunk;
            this.creinfo = creinfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StoreFileAdvancedResponse", WrapperNamespace="Galrofen.Web.Services", IsWrapped=true)]
    public partial class StoreFileAdvancedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Galrofen.Web.Services", Order=0)]
        public AttachmentInfo StoreFileAdvancedResult;
        
        public StoreFileAdvancedResponse() {
        }
        
        public StoreFileAdvancedResponse(AttachmentInfo StoreFileAdvancedResult) {
            this.StoreFileAdvancedResult = StoreFileAdvancedResult;
        }
    }
}

#pragma warning restore 1591
