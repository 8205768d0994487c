namespace SelnoVel.Stars.StarsAdminService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="StarsAdminService.IStarsBackupRequest")]
    public interface IStarsBackupRequest {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStarsBackupRequest/BeginBackup", ReplyAction="http://tempuri.org/IStarsBackupRequest/BeginBackupResponse")]
        System.Guid BeginBackup(SelnoVel.Stars.StarsAdminService.Credentials credentials);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStarsBackupRequest/QueryBackupState", ReplyAction="http://tempuri.org/IStarsBackupRequest/QueryBackupStateResponse")]
        SelnoVel.Stars.StarsAdminService.BackupState QueryBackupState(System.Guid guid);
    }
}
