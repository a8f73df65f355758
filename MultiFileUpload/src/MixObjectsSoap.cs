namespace MultiFileUpload.UploadServiceAsmx {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="Galrofen.Web.Services", ConfigurationName="UploadServiceAsmx.MixObjectsSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface MixObjectsSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/ADMedia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginADMedia(string pagename, int forumid, System.AsyncCallback callback, object asyncState);
        
        string EndADMedia(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/ChartData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginChartData(int topicid, System.AsyncCallback callback, object asyncState);
        
        string EndChartData(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/AlbumData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginAlbumData(int albumid, System.AsyncCallback callback, object asyncState);
        
        string EndAlbumData(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/GetAttachmentUploadSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginGetAttachmentUploadSet(CredentialInfo creinfo, System.AsyncCallback callback, object asyncState);
        
        UploadSetInfo EndGetAttachmentUploadSet(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/StoreFileAdvanced", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginStoreFileAdvanced(StoreFileAdvancedRequest request, System.AsyncCallback callback, object asyncState);
        
        StoreFileAdvancedResponse EndStoreFileAdvanced(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/CancelUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginCancelUpload(CredentialInfo creinfo, string fileName, string forumid, System.AsyncCallback callback, object asyncState);
        
        void EndCancelUpload(System.IAsyncResult result);
    }
}
