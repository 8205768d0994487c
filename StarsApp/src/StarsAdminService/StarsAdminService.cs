namespace SelnoVel.Stars.StarsAdminService {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class StarsConfigRequestClient : System.ServiceModel.ClientBase<SelnoVel.Stars.StarsAdminService.IStarsConfigRequest>, SelnoVel.Stars.StarsAdminService.IStarsConfigRequest {
        
        public StarsConfigRequestClient() {
        }
        
        public StarsConfigRequestClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public StarsConfigRequestClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StarsConfigRequestClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StarsConfigRequestClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        public SelnoVel.Stars.StarsAdminService.StarsConfiguration QueryClientConfiguration(string ConfigKey) {
            return base.Channel.QueryClientConfiguration(ConfigKey);
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class StarsUpdateQueryClient : System.ServiceModel.ClientBase<SelnoVel.Stars.StarsAdminService.IStarsUpdateQuery>, SelnoVel.Stars.StarsAdminService.IStarsUpdateQuery {
        
        public StarsUpdateQueryClient() {
        }
        
        public StarsUpdateQueryClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public StarsUpdateQueryClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StarsUpdateQueryClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StarsUpdateQueryClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        public SelnoVel.Stars.StarsAdminService.StarsVersionInfo QueryLatestVersion(SelnoVel.Stars.StarsAdminService.UpdateChannel channel, System.Version currentDatabaseVersion, string server, string database) {
            return base.Channel.QueryLatestVersion(channel, currentDatabaseVersion, server, database);
        }
        
        public System.Nullable<SelnoVel.Stars.StarsAdminService.UpdateChannel> QueryUpdateChannel(string server, string database) {
            return base.Channel.QueryUpdateChannel(server, database);
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class StarsUpdateDownloadClient : System.ServiceModel.ClientBase<SelnoVel.Stars.StarsAdminService.IStarsUpdateDownload>, SelnoVel.Stars.StarsAdminService.IStarsUpdateDownload {
        
        public StarsUpdateDownloadClient() {
        }
        
        public StarsUpdateDownloadClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public StarsUpdateDownloadClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StarsUpdateDownloadClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StarsUpdateDownloadClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SelnoVel.Stars.StarsAdminService.StreamMessage SelnoVel.Stars.StarsAdminService.IStarsUpdateDownload.DownloadUpdate2(SelnoVel.Stars.StarsAdminService.UpdateChannelAndVersion1 request) {
            return base.Channel.DownloadUpdate2(request);
        }
        
        public long DownloadUpdate2(SelnoVel.Stars.StarsAdminService.UpdateChannelAndVersion UpdateChannelAndVersion, out System.IO.Stream Stream) {
            SelnoVel.Stars.StarsAdminService.UpdateChannelAndVersion1 inValue = new SelnoVel.Stars.StarsAdminService.UpdateChannelAndVersion1();
            inValue.UpdateChannelAndVersion = UpdateChannelAndVersion;
            SelnoVel.Stars.StarsAdminService.StreamMessage retVal = ((SelnoVel.Stars.StarsAdminService.IStarsUpdateDownload)(this)).DownloadUpdate2(inValue);
            Stream = retVal.Stream;
            return retVal.Length;
        }
        public System.IO.Stream DownloadUpdate(SelnoVel.Stars.StarsAdminService.UpdateChannel channel, System.Version version) {
            return base.Channel.DownloadUpdate(channel, version);
        }
    }
}
