namespace SelnoVel.Stars.StarsAdminService {
    
    
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="StarsVersionInfo", Namespace="http://schemas.datacontract.org/2004/07/WCFServiceWebRole")]
    public partial class StarsVersionInfo {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Version Version { get; set; }
    }
    
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateChannelAndVersion", Namespace="http://schemas.datacontract.org/2004/07/WCFServiceWebRole")]
    public partial class UpdateChannelAndVersion {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateChannel Channel { get; set; }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Version Version { get; set; }
    }
    
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="Credentials", Namespace="http://schemas.datacontract.org/2004/07/WCFServiceWebRole")]
    public partial class Credentials {
    }
    
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="StarsConfiguration", Namespace="http://schemas.datacontract.org/2004/07/WCFServiceWebRole")]
    public partial class StarsConfiguration {
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateChannelAndVersion1 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public UpdateChannelAndVersion UpdateChannelAndVersion;
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(WrapperName="StreamMessage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class StreamMessage {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public long Length;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.IO.Stream Stream;
    }
    
    /// <remarks/>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="StarsAdminService.IStarsConfigRequest")]
    public interface IStarsConfigRequest {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStarsConfigRequest/QueryClientConfiguration", ReplyAction="http://tempuri.org/IStarsConfigRequest/QueryClientConfigurationResponse")]
        StarsConfiguration QueryClientConfiguration(string ConfigKey);
    }
}
