namespace SelnoVel.Stars.StarsAdminService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="StarsAdminService.IStarsUpdateQuery")]
    public interface IStarsUpdateQuery {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStarsUpdateQuery/QueryLatestVersion", ReplyAction="http://tempuri.org/IStarsUpdateQuery/QueryLatestVersionResponse")]
        StarsVersionInfo QueryLatestVersion(UpdateChannel channel, System.Version currentDatabaseVersion, string server, string database);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStarsUpdateQuery/QueryUpdateChannel", ReplyAction="http://tempuri.org/IStarsUpdateQuery/QueryUpdateChannelResponse")]
        System.Nullable<UpdateChannel> QueryUpdateChannel(string server, string database);
    }
}
