namespace MultiFileUpload.UploadServiceAsmx {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="Galrofen.Web.Services", ConfigurationName="UploadServiceAsmx.MixObjectsHttpGet")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface MixObjectsHttpGet {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/MixObjectsHttpGet/ADMediaRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginADMedia(ADMediaRequest request, System.AsyncCallback callback, object asyncState);
        
        ADMediaResponse EndADMedia(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/MixObjectsHttpGet/ChartDataRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginChartData(ChartDataRequest request, System.AsyncCallback callback, object asyncState);
        
        ChartDataResponse EndChartData(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="Galrofen.Web.Services/MixObjectsHttpGet/AlbumDataRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginAlbumData(AlbumDataRequest request, System.AsyncCallback callback, object asyncState);
        
        AlbumDataResponse EndAlbumData(System.IAsyncResult result);
    }
}
