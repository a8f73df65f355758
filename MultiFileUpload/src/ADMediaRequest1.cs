namespace MultiFileUpload.UploadServiceAsmx {
    using System.ServiceModel;
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ADMediaRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string pagename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string forumid;
        
        public ADMediaRequest1() {
        }
        
        public ADMediaRequest1(string pagename, string forumid) {
            this.pagename = pagename;
            this.forumid = forumid;
        }
    }
}
