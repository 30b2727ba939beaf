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
namespace VWinPayments.CCAWSService {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml;

    [DataContract]
    public class CCAWSRequest {
        [DataMember(EmitDefaultValue=false)] public PurchasingCardLevel3Core PurchasingCardLevel3Data { get; set; }
    }

    [DataContract]
    public class CCAWSResponse {
        [DataMember] public string AuthCode { get; set; }
        [DataMember] public string InternalAuthCode { get; set; }
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ProfileStatus { get; set; }
        [DataMember] public string ProfileErrorCode { get; set; }
        [DataMember] public string ProfileMessage { get; set; }
    }

    [DataContract]
    public class ErrorCode {
        [DataMember] public string errorCode { get; set; }
    }

    [DataContract]
    public class ProfileResponse {
        [DataMember] public string profileStatus { get; set; }
        [DataMember] public string profileMessage { get; set; }
        [DataMember] public string customerAddress1 { get; set; }
        [DataMember] public string customerAddress2 { get; set; }
        [DataMember] public string customerCity { get; set; }
        [DataMember] public string customerState { get; set; }
        [DataMember] public string customerZip { get; set; }
        [DataMember] public string customerPhone { get; set; }
        [DataMember] public string monthOfExpire { get; set; }
        [DataMember] public string yearOfExpire { get; set; }
        [DataMember] public string issueNumber { get; set; }
        [DataMember] public string startMonth { get; set; }
        [DataMember] public string startYear { get; set; }
        [DataMember] public string hostPageUrl { get; set; }
    }

    [DataContract]
    public class HostData {
        [DataMember] public string Code { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public string ExpiryDate { get; set; }
        [DataMember] public string MaskedPan { get; set; }
    }

    [CollectionDataContract(Name="ArrayOfString", ItemName="string")]
    public class ArrayOfString : List<string> { }

    [CollectionDataContract(Name="ArrayOfAnyType", ItemName="anyType")]
    public class ArrayOfAnyType : List<object> { }

    [DataContract]
    [KnownType(typeof(PurchasingCardLevel3LineItem))]
    public class PurchasingCardLevel3Core {
        [DataMember] public string AlternateTaxAmount { get; set; }
        [DataMember] public string AlternateTaxID { get; set; }
        [DataMember] public string DestinationCountryCode { get; set; }
        [DataMember] public string DiscountAmount { get; set; }
        [DataMember] public string DutyAmount { get; set; }
        [DataMember] public string FreightAmount { get; set; }
        [DataMember] public ArrayOfAnyType Level3LineItemsCollection { get; set; }
        [DataMember] public string NumberOfLineItems { get; set; }
        [DataMember] public string RateOfVAT { get; set; }
        [DataMember] public string ShipFromZipCode { get; set; }
        [DataMember] public string TotalVATAmount { get; set; }
    }

    [DataContract]
    public class PurchasingCardLevel3LineItem {
        [DataMember] public string CommodityCodeForLineItem { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string DiscountAmountForLineItem { get; set; }
        [DataMember] public string DiscountIndicator { get; set; }
        [DataMember] public string GrossOrNetIndicator { get; set; }
        [DataMember] public string ItemDebitOrCreditIndicator { get; set; }
        [DataMember] public string LineItemIndex { get; set; }
        [DataMember] public string LineItemTotal { get; set; }
        [DataMember] public string NumberOfUnits { get; set; }
        [DataMember] public string ProductCode { get; set; }
        [DataMember] public string TaxAmount { get; set; }
        [DataMember] public string TaxRate { get; set; }
        [DataMember] public string TypeOfTaxApplied { get; set; }
        [DataMember] public string UnitCostOfItemPurchased { get; set; }
        [DataMember] public string UnitOfMeasurement { get; set; }
    }

    [MessageContract(IsWrapped=false)] public class GetValidateFieldsForCardTypeRequest { [MessageBodyMember(Name="GetValidateFieldsForCardType")] public GetValidateFieldsForCardTypeRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetValidateFieldsForCardTypeResponse { [MessageBodyMember(Name="GetValidateFieldsForCardTypeResponse")] public GetValidateFieldsForCardTypeResponseBody Body; }
    [DataContract]
    public class GetValidateFieldsForCardTypeRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardTypeXml;
    }
    [DataContract] public class GetValidateFieldsForCardTypeResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetValidateFieldsForCardTypeResult; }

    [MessageContract(IsWrapped=false)] public class GetValidateFieldsForNumberRequest { [MessageBodyMember(Name="GetValidateFieldsForNumber")] public GetValidateFieldsForNumberRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetValidateFieldsForNumberResponse { [MessageBodyMember(Name="GetValidateFieldsForNumberResponse")] public GetValidateFieldsForNumberResponseBody Body; }
    [DataContract]
    public class GetValidateFieldsForNumberRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public string cardNumber;
    }
    [DataContract] public class GetValidateFieldsForNumberResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetValidateFieldsForNumberResult; }

    [MessageContract(IsWrapped=false)] public class GetValidateFieldsForProfileRequest { [MessageBodyMember(Name="GetValidateFieldsForProfile")] public GetValidateFieldsForProfileRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetValidateFieldsForProfileResponse { [MessageBodyMember(Name="GetValidateFieldsForProfileResponse")] public GetValidateFieldsForProfileResponseBody Body; }
    [DataContract] public class GetValidateFieldsForProfileRequestBody { }
    [DataContract] public class GetValidateFieldsForProfileResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetValidateFieldsForProfileResult; }

    [MessageContract(IsWrapped=false)] public class GetAuthoriseFieldsForCardTypeRequest { [MessageBodyMember(Name="GetAuthoriseFieldsForCardType")] public GetAuthoriseFieldsForCardTypeRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetAuthoriseFieldsForCardTypeResponse { [MessageBodyMember(Name="GetAuthoriseFieldsForCardTypeResponse")] public GetAuthoriseFieldsForCardTypeResponseBody Body; }
    [DataContract]
    public class GetAuthoriseFieldsForCardTypeRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardTypeXml;
    }
    [DataContract] public class GetAuthoriseFieldsForCardTypeResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetAuthoriseFieldsForCardTypeResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedGetAuthoriseFieldsRequest { [MessageBodyMember(Name="EncryptedGetAuthoriseFields")] public EncryptedGetAuthoriseFieldsRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedGetAuthoriseFieldsResponse { [MessageBodyMember(Name="EncryptedGetAuthoriseFieldsResponse")] public EncryptedGetAuthoriseFieldsResponseBody Body; }
    [DataContract] public class EncryptedGetAuthoriseFieldsRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string controlBlock; }
    [DataContract] public class EncryptedGetAuthoriseFieldsResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement EncryptedGetAuthoriseFieldsResult; }

    [MessageContract(IsWrapped=false)] public class GetAuthoriseFieldsForNumberRequest { [MessageBodyMember(Name="GetAuthoriseFieldsForNumber")] public GetAuthoriseFieldsForNumberRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetAuthoriseFieldsForNumberResponse { [MessageBodyMember(Name="GetAuthoriseFieldsForNumberResponse")] public GetAuthoriseFieldsForNumberResponseBody Body; }
    [DataContract]
    public class GetAuthoriseFieldsForNumberRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public string cardNumber;
    }
    [DataContract] public class GetAuthoriseFieldsForNumberResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetAuthoriseFieldsForNumberResult; }

    [MessageContract(IsWrapped=false)] public class GetAuthoriseFieldsForProfileRequest { [MessageBodyMember(Name="GetAuthoriseFieldsForProfile")] public GetAuthoriseFieldsForProfileRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetAuthoriseFieldsForProfileResponse { [MessageBodyMember(Name="GetAuthoriseFieldsForProfileResponse")] public GetAuthoriseFieldsForProfileResponseBody Body; }
    [DataContract] public class GetAuthoriseFieldsForProfileRequestBody { }
    [DataContract] public class GetAuthoriseFieldsForProfileResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetAuthoriseFieldsForProfileResult; }

    [MessageContract(IsWrapped=false)] public class GetChargeFieldsForCardTypeRequest { [MessageBodyMember(Name="GetChargeFieldsForCardType")] public GetChargeFieldsForCardTypeRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetChargeFieldsForCardTypeResponse { [MessageBodyMember(Name="GetChargeFieldsForCardTypeResponse")] public GetChargeFieldsForCardTypeResponseBody Body; }
    [DataContract]
    public class GetChargeFieldsForCardTypeRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardTypeXml;
    }
    [DataContract] public class GetChargeFieldsForCardTypeResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetChargeFieldsForCardTypeResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedGetChargeFieldsRequest { [MessageBodyMember(Name="EncryptedGetChargeFields")] public EncryptedGetChargeFieldsRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedGetChargeFieldsResponse { [MessageBodyMember(Name="EncryptedGetChargeFieldsResponse")] public EncryptedGetChargeFieldsResponseBody Body; }
    [DataContract] public class EncryptedGetChargeFieldsRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string controlBlock; }
    [DataContract] public class EncryptedGetChargeFieldsResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement EncryptedGetChargeFieldsResult; }

    [MessageContract(IsWrapped=false)] public class GetChargeFieldsForNumberRequest { [MessageBodyMember(Name="GetChargeFieldsForNumber")] public GetChargeFieldsForNumberRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetChargeFieldsForNumberResponse { [MessageBodyMember(Name="GetChargeFieldsForNumberResponse")] public GetChargeFieldsForNumberResponseBody Body; }
    [DataContract]
    public class GetChargeFieldsForNumberRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public string cardNumber;
    }
    [DataContract] public class GetChargeFieldsForNumberResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetChargeFieldsForNumberResult; }

    [MessageContract(IsWrapped=false)] public class GetChargeFieldsForProfileRequest { [MessageBodyMember(Name="GetChargeFieldsForProfile")] public GetChargeFieldsForProfileRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetChargeFieldsForProfileResponse { [MessageBodyMember(Name="GetChargeFieldsForProfileResponse")] public GetChargeFieldsForProfileResponseBody Body; }
    [DataContract] public class GetChargeFieldsForProfileRequestBody { }
    [DataContract] public class GetChargeFieldsForProfileResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetChargeFieldsForProfileResult; }

    [MessageContract(IsWrapped=false)] public class GetAuthorisedChargeFieldsForCardTypeRequest { [MessageBodyMember(Name="GetAuthorisedChargeFieldsForCardType")] public GetAuthorisedChargeFieldsForCardTypeRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetAuthorisedChargeFieldsForCardTypeResponse { [MessageBodyMember(Name="GetAuthorisedChargeFieldsForCardTypeResponse")] public GetAuthorisedChargeFieldsForCardTypeResponseBody Body; }
    [DataContract]
    public class GetAuthorisedChargeFieldsForCardTypeRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardTypeXml;
    }
    [DataContract] public class GetAuthorisedChargeFieldsForCardTypeResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetAuthorisedChargeFieldsForCardTypeResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedGetAuthorisedChargeFieldsRequest { [MessageBodyMember(Name="EncryptedGetAuthorisedChargeFields")] public EncryptedGetAuthorisedChargeFieldsRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedGetAuthorisedChargeFieldsResponse { [MessageBodyMember(Name="EncryptedGetAuthorisedChargeFieldsResponse")] public EncryptedGetAuthorisedChargeFieldsResponseBody Body; }
    [DataContract] public class EncryptedGetAuthorisedChargeFieldsRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string controlBlock; }
    [DataContract] public class EncryptedGetAuthorisedChargeFieldsResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement EncryptedGetAuthorisedChargeFieldsResult; }

    [MessageContract(IsWrapped=false)] public class GetAuthorisedChargeFieldsForNumberRequest { [MessageBodyMember(Name="GetAuthorisedChargeFieldsForNumber")] public GetAuthorisedChargeFieldsForNumberRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetAuthorisedChargeFieldsForNumberResponse { [MessageBodyMember(Name="GetAuthorisedChargeFieldsForNumberResponse")] public GetAuthorisedChargeFieldsForNumberResponseBody Body; }
    [DataContract]
    public class GetAuthorisedChargeFieldsForNumberRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public string cardNumber;
    }
    [DataContract] public class GetAuthorisedChargeFieldsForNumberResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetAuthorisedChargeFieldsForNumberResult; }

    [MessageContract(IsWrapped=false)] public class GetAuthorisedChargeFieldsForProfileRequest { [MessageBodyMember(Name="GetAuthorisedChargeFieldsForProfile")] public GetAuthorisedChargeFieldsForProfileRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetAuthorisedChargeFieldsForProfileResponse { [MessageBodyMember(Name="GetAuthorisedChargeFieldsForProfileResponse")] public GetAuthorisedChargeFieldsForProfileResponseBody Body; }
    [DataContract] public class GetAuthorisedChargeFieldsForProfileRequestBody { }
    [DataContract] public class GetAuthorisedChargeFieldsForProfileResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetAuthorisedChargeFieldsForProfileResult; }

    [MessageContract(IsWrapped=false)] public class GetSupportedCurrenciesRequest { [MessageBodyMember(Name="GetSupportedCurrencies")] public GetSupportedCurrenciesRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetSupportedCurrenciesResponse { [MessageBodyMember(Name="GetSupportedCurrenciesResponse")] public GetSupportedCurrenciesResponseBody Body; }
    [DataContract] public class GetSupportedCurrenciesRequestBody { }
    [DataContract] public class GetSupportedCurrenciesResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetSupportedCurrenciesResult; }

    [MessageContract(IsWrapped=false)] public class GetRefundFieldsForCardTypeRequest { [MessageBodyMember(Name="GetRefundFieldsForCardType")] public GetRefundFieldsForCardTypeRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetRefundFieldsForCardTypeResponse { [MessageBodyMember(Name="GetRefundFieldsForCardTypeResponse")] public GetRefundFieldsForCardTypeResponseBody Body; }
    [DataContract]
    public class GetRefundFieldsForCardTypeRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardTypeXml;
    }
    [DataContract] public class GetRefundFieldsForCardTypeResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetRefundFieldsForCardTypeResult; }

    [MessageContract(IsWrapped=false)] public class GetRefundFieldsForNumberRequest { [MessageBodyMember(Name="GetRefundFieldsForNumber")] public GetRefundFieldsForNumberRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetRefundFieldsForNumberResponse { [MessageBodyMember(Name="GetRefundFieldsForNumberResponse")] public GetRefundFieldsForNumberResponseBody Body; }
    [DataContract]
    public class GetRefundFieldsForNumberRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public string cardNumber;
    }
    [DataContract] public class GetRefundFieldsForNumberResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetRefundFieldsForNumberResult; }

    [MessageContract(IsWrapped=false)] public class GetRefundFieldsForProfileRequest { [MessageBodyMember(Name="GetRefundFieldsForProfile")] public GetRefundFieldsForProfileRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetRefundFieldsForProfileResponse { [MessageBodyMember(Name="GetRefundFieldsForProfileResponse")] public GetRefundFieldsForProfileResponseBody Body; }
    [DataContract] public class GetRefundFieldsForProfileRequestBody { }
    [DataContract] public class GetRefundFieldsForProfileResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetRefundFieldsForProfileResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedGetRefundFieldsRequest { [MessageBodyMember(Name="EncryptedGetRefundFields")] public EncryptedGetRefundFieldsRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedGetRefundFieldsResponse { [MessageBodyMember(Name="EncryptedGetRefundFieldsResponse")] public EncryptedGetRefundFieldsResponseBody Body; }
    [DataContract] public class EncryptedGetRefundFieldsRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string controlBlock; }
    [DataContract] public class EncryptedGetRefundFieldsResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement EncryptedGetRefundFieldsResult; }

    [MessageContract(IsWrapped=false)] public class GetMaintainProfileFieldsForActionRequest { [MessageBodyMember(Name="GetMaintainProfileFieldsForAction")] public GetMaintainProfileFieldsForActionRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetMaintainProfileFieldsForActionResponse { [MessageBodyMember(Name="GetMaintainProfileFieldsForActionResponse")] public GetMaintainProfileFieldsForActionResponseBody Body; }
    [DataContract] public class GetMaintainProfileFieldsForActionRequestBody { [DataMember(Order=0)] public ProfileAction profileAction; }
    [DataContract] public class GetMaintainProfileFieldsForActionResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetMaintainProfileFieldsForActionResult; }

    [MessageContract(IsWrapped=false)] public class ValidateNumberRequest { [MessageBodyMember(Name="ValidateNumber")] public ValidateNumberRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class ValidateNumberResponse { [MessageBodyMember(Name="ValidateNumberResponse")] public ValidateNumberResponseBody Body; }
    [DataContract] public class ValidateNumberRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string cardNumber; }
    [DataContract] public class ValidateNumberResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement ValidateNumberResult; }

    [MessageContract(IsWrapped=false)] public class ValidateRequest { [MessageBodyMember(Name="Validate")] public ValidateRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class ValidateResponse { [MessageBodyMember(Name="ValidateResponse")] public ValidateResponseBody Body; }
    [DataContract]
    public class ValidateRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardFieldsXml;
    }
    [DataContract] public class ValidateResponseBody { }

    [MessageContract(IsWrapped=false)] public class AuthoriseRequest { [MessageBodyMember(Name="Authorise")] public AuthoriseRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class AuthoriseResponse { [MessageBodyMember(Name="AuthoriseResponse")] public AuthoriseResponseBody Body; }
    [DataContract]
    public class AuthoriseRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardFieldsXml;
    }
    [DataContract] public class AuthoriseResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse AuthoriseResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedAuthoriseRequest { [MessageBodyMember(Name="EncryptedAuthorise")] public EncryptedAuthoriseRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedAuthoriseResponse { [MessageBodyMember(Name="EncryptedAuthoriseResponse")] public EncryptedAuthoriseResponseBody Body; }
    [DataContract]
    public class EncryptedAuthoriseRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement cardFieldsXml;
        [DataMember(EmitDefaultValue=false, Order=1)] public string controlBlock;
    }
    [DataContract] public class EncryptedAuthoriseResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse EncryptedAuthoriseResult; }

    [MessageContract(IsWrapped=false)] public class ChargeAuthorisedRequest { [MessageBodyMember(Name="ChargeAuthorised")] public ChargeAuthorisedRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class ChargeAuthorisedResponse { [MessageBodyMember(Name="ChargeAuthorisedResponse")] public ChargeAuthorisedResponseBody Body; }
    [DataContract]
    public class ChargeAuthorisedRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public string authorisationCode;
        [DataMember(EmitDefaultValue=false, Order=2)] public XmlElement cardFieldsXml;
    }
    [DataContract] public class ChargeAuthorisedResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse ChargeAuthorisedResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedChargeAuthorisedRequest { [MessageBodyMember(Name="EncryptedChargeAuthorised")] public EncryptedChargeAuthorisedRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedChargeAuthorisedResponse { [MessageBodyMember(Name="EncryptedChargeAuthorisedResponse")] public EncryptedChargeAuthorisedResponseBody Body; }
    [DataContract]
    public class EncryptedChargeAuthorisedRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string authorisationCode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardFieldsXml;
        [DataMember(EmitDefaultValue=false, Order=2)] public string controlBlock;
    }
    [DataContract] public class EncryptedChargeAuthorisedResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse EncryptedChargeAuthorisedResult; }

    [MessageContract(IsWrapped=false)] public class AuthoriseAndChargeRequest { [MessageBodyMember(Name="AuthoriseAndCharge")] public AuthoriseAndChargeRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class AuthoriseAndChargeResponse { [MessageBodyMember(Name="AuthoriseAndChargeResponse")] public AuthoriseAndChargeResponseBody Body; }
    [DataContract]
    public class AuthoriseAndChargeRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardFieldsXml;
    }
    [DataContract] public class AuthoriseAndChargeResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse AuthoriseAndChargeResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedAuthoriseAndChargeRequest { [MessageBodyMember(Name="EncryptedAuthoriseAndCharge")] public EncryptedAuthoriseAndChargeRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedAuthoriseAndChargeResponse { [MessageBodyMember(Name="EncryptedAuthoriseAndChargeResponse")] public EncryptedAuthoriseAndChargeResponseBody Body; }
    [DataContract]
    public class EncryptedAuthoriseAndChargeRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement cardFieldsXml;
        [DataMember(EmitDefaultValue=false, Order=1)] public string controlBlock;
    }
    [DataContract] public class EncryptedAuthoriseAndChargeResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse EncryptedAuthoriseAndChargeResult; }

    [MessageContract(IsWrapped=false)] public class VoidTransactionRequest { [MessageBodyMember(Name="VoidTransaction")] public VoidTransactionRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class VoidTransactionResponse { [MessageBodyMember(Name="VoidTransactionResponse")] public VoidTransactionResponseBody Body; }
    [DataContract]
    public class VoidTransactionRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string authorisationCode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardFieldsXml;
    }
    [DataContract] public class VoidTransactionResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse VoidTransactionResult; }

    [MessageContract(IsWrapped=false)] public class RefundRequest { [MessageBodyMember(Name="Refund")] public RefundRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class RefundResponse { [MessageBodyMember(Name="RefundResponse")] public RefundResponseBody Body; }
    [DataContract]
    public class RefundRequestBody {
        [DataMember(Order=0)] public ProfileMode mode;
        [DataMember(EmitDefaultValue=false, Order=1)] public XmlElement cardFieldsXml;
    }
    [DataContract] public class RefundResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse RefundResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedRefundRequest { [MessageBodyMember(Name="EncryptedRefund")] public EncryptedRefundRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedRefundResponse { [MessageBodyMember(Name="EncryptedRefundResponse")] public EncryptedRefundResponseBody Body; }
    [DataContract]
    public class EncryptedRefundRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement cardFieldsXml;
        [DataMember(EmitDefaultValue=false, Order=1)] public string controlBlock;
    }
    [DataContract] public class EncryptedRefundResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse EncryptedRefundResult; }

    [MessageContract(IsWrapped=false)] public class MaintainProfileRequest { [MessageBodyMember(Name="MaintainProfile")] public MaintainProfileRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class MaintainProfileResponse { [MessageBodyMember(Name="MaintainProfileResponse")] public MaintainProfileResponseBody Body; }
    [DataContract] public class MaintainProfileRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement cardFieldsXml; }
    [DataContract] public class MaintainProfileResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public ProfileResponse MaintainProfileResult; }

    [MessageContract(IsWrapped=false)] public class CreateKeysRequest { [MessageBodyMember(Name="CreateKeys")] public CreateKeysRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class CreateKeysResponse { [MessageBodyMember(Name="CreateKeysResponse")] public CreateKeysResponseBody Body; }
    [DataContract] public class CreateKeysRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string keyName; }
    [DataContract] public class CreateKeysResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public ArrayOfString CreateKeysResult; }

    [MessageContract(IsWrapped=false)] public class DeleteKeysRequest { [MessageBodyMember(Name="DeleteKeys")] public DeleteKeysRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class DeleteKeysResponse { [MessageBodyMember(Name="DeleteKeysResponse")] public DeleteKeysResponseBody Body; }
    [DataContract] public class DeleteKeysRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string keyName; }
    [DataContract] public class DeleteKeysResponseBody { }

    [MessageContract(IsWrapped=false)] public class GetContainerNamesRequest { [MessageBodyMember(Name="GetContainerNames")] public GetContainerNamesRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetContainerNamesResponse { [MessageBodyMember(Name="GetContainerNamesResponse")] public GetContainerNamesResponseBody Body; }
    [DataContract] public class GetContainerNamesRequestBody { }
    [DataContract] public class GetContainerNamesResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public ArrayOfString GetContainerNamesResult; }

    [MessageContract(IsWrapped=false)] public class GetSupportedTypesRequest { [MessageBodyMember(Name="GetSupportedTypes")] public GetSupportedTypesRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetSupportedTypesResponse { [MessageBodyMember(Name="GetSupportedTypesResponse")] public GetSupportedTypesResponseBody Body; }
    [DataContract] public class GetSupportedTypesRequestBody { }
    [DataContract] public class GetSupportedTypesResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement GetSupportedTypesResult; }

    [MessageContract(IsWrapped=false)] public class IsSupportedTypeStringRequest { [MessageBodyMember(Name="IsSupportedTypeString")] public IsSupportedTypeStringRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class IsSupportedTypeStringResponse { [MessageBodyMember(Name="IsSupportedTypeStringResponse")] public IsSupportedTypeStringResponseBody Body; }
    [DataContract] public class IsSupportedTypeStringRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string cardType; }
    [DataContract] public class IsSupportedTypeStringResponseBody { [DataMember(Order=0)] public bool IsSupportedTypeStringResult; }

    [MessageContract(IsWrapped=false)] public class IsSupportedTypeRequest { [MessageBodyMember(Name="IsSupportedType")] public IsSupportedTypeRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class IsSupportedTypeResponse { [MessageBodyMember(Name="IsSupportedTypeResponse")] public IsSupportedTypeResponseBody Body; }
    [DataContract] public class IsSupportedTypeRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public XmlElement cardTypeXml; }
    [DataContract] public class IsSupportedTypeResponseBody { [DataMember(Order=0)] public bool IsSupportedTypeResult; }

    [MessageContract(IsWrapped=false)] public class AuthorisePurchasingCardRequest { [MessageBodyMember(Name="AuthorisePurchasingCard")] public AuthorisePurchasingCardRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class AuthorisePurchasingCardResponse { [MessageBodyMember(Name="AuthorisePurchasingCardResponse")] public AuthorisePurchasingCardResponseBody Body; }
    [DataContract] public class AuthorisePurchasingCardResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse AuthorisePurchasingCardResult; }

    [MessageContract(IsWrapped=false)] public class EncryptedAuthorisePurchasingCardRequest { [MessageBodyMember(Name="EncryptedAuthorisePurchasingCard")] public EncryptedAuthorisePurchasingCardRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedAuthorisePurchasingCardResponse { [MessageBodyMember(Name="EncryptedAuthorisePurchasingCardResponse")] public EncryptedAuthorisePurchasingCardResponseBody Body; }
    [DataContract] public class EncryptedAuthorisePurchasingCardResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse EncryptedAuthorisePurchasingCardResult; }

    [MessageContract(IsWrapped=false)] public class AuthoriseAndChargePurchasingCardRequest { [MessageBodyMember(Name="AuthoriseAndChargePurchasingCard")] public AuthoriseAndChargePurchasingCardRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class AuthoriseAndChargePurchasingCardResponse { [MessageBodyMember(Name="AuthoriseAndChargePurchasingCardResponse")] public AuthoriseAndChargePurchasingCardResponseBody Body; }
    [DataContract] public class AuthoriseAndChargePurchasingCardResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse AuthoriseAndChargePurchasingCardResult; }

    [MessageContract(IsWrapped=false)] public class AuthoriseAndChargeL3Request { [MessageBodyMember(Name="AuthoriseAndChargeL3")] public AuthoriseAndChargeL3RequestBody Body; }
    [MessageContract(IsWrapped=false)] public class AuthoriseAndChargeL3Response { [MessageBodyMember(Name="AuthoriseAndChargeL3Response")] public AuthoriseAndChargeL3ResponseBody Body; }
    [DataContract] public class AuthoriseAndChargeL3ResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse AuthoriseAndChargeL3Result; }

    [MessageContract(IsWrapped=false)] public class EncryptedAuthoriseAndChargePurchasingCardRequest { [MessageBodyMember(Name="EncryptedAuthoriseAndChargePurchasingCard")] public EncryptedAuthoriseAndChargePurchasingCardRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class EncryptedAuthoriseAndChargePurchasingCardResponse { [MessageBodyMember(Name="EncryptedAuthoriseAndChargePurchasingCardResponse")] public EncryptedAuthoriseAndChargePurchasingCardResponseBody Body; }
    [DataContract] public class EncryptedAuthoriseAndChargePurchasingCardResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSResponse EncryptedAuthoriseAndChargePurchasingCardResult; }

    [MessageContract(IsWrapped=false)] public class CreatePaymentechLevel3CoreRequest { [MessageBodyMember(Name="CreatePaymentechLevel3Core")] public CreatePaymentechLevel3CoreRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class CreatePaymentechLevel3CoreResponse { [MessageBodyMember(Name="CreatePaymentechLevel3CoreResponse")] public CreatePaymentechLevel3CoreResponseBody Body; }
    [DataContract] public class CreatePaymentechLevel3CoreRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public PurchasingCardLevel3Core core; }
    [DataContract] public class CreatePaymentechLevel3CoreResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public PurchasingCardLevel3Core CreatePaymentechLevel3CoreResult; }

    [MessageContract(IsWrapped=false)] public class CreatePaymentechLevel3LineItemRequest { [MessageBodyMember(Name="CreatePaymentechLevel3LineItem")] public CreatePaymentechLevel3LineItemRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class CreatePaymentechLevel3LineItemResponse { [MessageBodyMember(Name="CreatePaymentechLevel3LineItemResponse")] public CreatePaymentechLevel3LineItemResponseBody Body; }
    [DataContract] public class CreatePaymentechLevel3LineItemRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public PurchasingCardLevel3LineItem core; }
    [DataContract] public class CreatePaymentechLevel3LineItemResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public PurchasingCardLevel3LineItem CreatePaymentechLevel3LineItemResult; }

    [MessageContract(IsWrapped=false)] public class CreateCCAWSRequestRequest { [MessageBodyMember(Name="CreateCCAWSRequest")] public CreateCCAWSRequestRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class CreateCCAWSRequestResponse { [MessageBodyMember(Name="CreateCCAWSRequestResponse")] public CreateCCAWSRequestResponseBody Body; }
    [DataContract] public class CreateCCAWSRequestRequestBody { }
    [DataContract] public class CreateCCAWSRequestResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public CCAWSRequest CreateCCAWSRequestResult; }

    [MessageContract(IsWrapped=false)] public class AddOrReplaceHostDataRequest { [MessageBodyMember(Name="AddOrReplaceHostData")] public AddOrReplaceHostDataRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class AddOrReplaceHostDataResponse { [MessageBodyMember(Name="AddOrReplaceHostDataResponse")] public AddOrReplaceHostDataResponseBody Body; }
    [DataContract]
    public class AddOrReplaceHostDataRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string key;
        [DataMember(EmitDefaultValue=false, Order=1)] public HostData data;
    }
    [DataContract] public class AddOrReplaceHostDataResponseBody { }

    [MessageContract(IsWrapped=false)] public class GetHostDataRequest { [MessageBodyMember(Name="GetHostData")] public GetHostDataRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class GetHostDataResponse { [MessageBodyMember(Name="GetHostDataResponse")] public GetHostDataResponseBody Body; }
    [DataContract] public class GetHostDataRequestBody { [DataMember(EmitDefaultValue=false, Order=0)] public string key; }
    [DataContract] public class GetHostDataResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public HostData GetHostDataResult; }

    [MessageContract(IsWrapped=false)] public class ViewHostDataRequest { [MessageBodyMember(Name="ViewHostData")] public ViewHostDataRequestBody Body; }
    [MessageContract(IsWrapped=false)] public class ViewHostDataResponse { [MessageBodyMember(Name="ViewHostDataResponse")] public ViewHostDataResponseBody Body; }
    [DataContract] public class ViewHostDataRequestBody { }
    [DataContract] public class ViewHostDataResponseBody { [DataMember(EmitDefaultValue=false, Order=0)] public ArrayOfString ViewHostDataResult; }
}
