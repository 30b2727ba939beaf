namespace VWinPayments.CCAWSService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationType", Namespace="http://caldaria.com/webservices/")]
    public enum OperationType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validate,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Authorise,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChargeAuthorised,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuthoriseAndCharge,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Void,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Refund,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Profile,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfileAction", Namespace="http://caldaria.com/webservices/")]
    public enum ProfileAction {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Create,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retrieve,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Update,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delete,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Add,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateHosted,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfileMode", Namespace="http://caldaria.com/webservices/")]
    public enum ProfileMode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoProfile,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingProfile,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewProfile,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewCardForProfile,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewProfileHosted,
    }
}
