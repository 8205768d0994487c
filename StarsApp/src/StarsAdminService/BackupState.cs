namespace SelnoVel.Stars.StarsAdminService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BackupState", Namespace="http://schemas.datacontract.org/2004/07/WCFServiceWebRole")]
    public enum BackupState : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Finished = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoesNotExist = 3,
    }
}
