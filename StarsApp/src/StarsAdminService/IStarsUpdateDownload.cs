namespace SelnoVel.Stars.StarsAdminService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="StarsAdminService.IStarsUpdateDownload")]
    public interface IStarsUpdateDownload {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStarsUpdateDownload/DownloadUpdate2", ReplyAction="http://tempuri.org/IStarsUpdateDownload/DownloadUpdate2Response")]
        StreamMessage DownloadUpdate2(UpdateChannelAndVersion1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStarsUpdateDownload/DownloadUpdate", ReplyAction="http://tempuri.org/IStarsUpdateDownload/DownloadUpdateResponse")]
        System.IO.Stream DownloadUpdate(UpdateChannel channel, System.Version version);
    }
}
