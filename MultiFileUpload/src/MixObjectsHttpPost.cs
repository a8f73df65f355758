namespace MultiFileUpload.UploadServiceAsmx {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="Galrofen.Web.Services", ConfigurationName="UploadServiceAsmx.MixObjectsHttpPost")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface MixObjectsHttpPost {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/MixObjectsHttpPost/ADMediaRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginADMedia(MultiFileUpload.UploadServiceAsmx.ADMediaRequest1 request, System.AsyncCallback callback, object asyncState);
        
        MultiFileUpload.UploadServiceAsmx.ADMediaResponse1 EndADMedia(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/MixObjectsHttpPost/ChartDataRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginChartData(MultiFileUpload.UploadServiceAsmx.ChartDataRequest1 request, System.AsyncCallback callback, object asyncState);
        
        MultiFileUpload.UploadServiceAsmx.ChartDataResponse1 EndChartData(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/MixObjectsHttpPost/AlbumDataRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginAlbumData(MultiFileUpload.UploadServiceAsmx.AlbumDataRequest1 request, System.AsyncCallback callback, object asyncState);
        
        MultiFileUpload.UploadServiceAsmx.AlbumDataResponse1 EndAlbumData(System.IAsyncResult result);
    }
}
