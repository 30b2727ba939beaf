namespace VWinPayments.CCAWSService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://payments.example/webservices/")]
    public class AuthorisePurchasingCardRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public VWinPayments.CCAWSService.ProfileMode mode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.Xml.XmlElement cardFieldsXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest;
        
        public AuthorisePurchasingCardRequestBody() {
        }
        
        public AuthorisePurchasingCardRequestBody(VWinPayments.CCAWSService.ProfileMode mode, System.Xml.XmlElement cardFieldsXml, VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest) {
            this.mode = mode;
            this.cardFieldsXml = cardFieldsXml;
            this.cCAWSRequest = cCAWSRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://payments.example/webservices/")]
    public class EncryptedAuthorisePurchasingCardRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.XmlElement cardFieldsXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string controlBlock;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest;
        
        public EncryptedAuthorisePurchasingCardRequestBody() {
        }
        
        public EncryptedAuthorisePurchasingCardRequestBody(System.Xml.XmlElement cardFieldsXml, string controlBlock, VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest) {
            this.cardFieldsXml = cardFieldsXml;
            this.controlBlock = controlBlock;
            this.cCAWSRequest = cCAWSRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://payments.example/webservices/")]
    public class AuthoriseAndChargePurchasingCardRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public VWinPayments.CCAWSService.ProfileMode mode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.Xml.XmlElement cardFieldsXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest;
        
        public AuthoriseAndChargePurchasingCardRequestBody() {
        }
        
        public AuthoriseAndChargePurchasingCardRequestBody(VWinPayments.CCAWSService.ProfileMode mode, System.Xml.XmlElement cardFieldsXml, VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest) {
            this.mode = mode;
            this.cardFieldsXml = cardFieldsXml;
            this.cCAWSRequest = cCAWSRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://payments.example/webservices/")]
    public class AuthoriseAndChargeL3RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public VWinPayments.CCAWSService.ProfileMode mode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.Xml.XmlElement cardFieldsXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest;
        
        public AuthoriseAndChargeL3RequestBody() {
        }
        
        public AuthoriseAndChargeL3RequestBody(VWinPayments.CCAWSService.ProfileMode mode, System.Xml.XmlElement cardFieldsXml, VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest) {
            this.mode = mode;
            this.cardFieldsXml = cardFieldsXml;
            this.cCAWSRequest = cCAWSRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://payments.example/webservices/")]
    public class EncryptedAuthoriseAndChargePurchasingCardRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.XmlElement cardFieldsXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string controlBlock;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest;
        
        public EncryptedAuthoriseAndChargePurchasingCardRequestBody() {
        }
        
        public EncryptedAuthoriseAndChargePurchasingCardRequestBody(System.Xml.XmlElement cardFieldsXml, string controlBlock, VWinPayments.CCAWSService.CCAWSRequest cCAWSRequest) {
            this.cardFieldsXml = cardFieldsXml;
            this.controlBlock = controlBlock;
            this.cCAWSRequest = cCAWSRequest;
        }
    }
}
