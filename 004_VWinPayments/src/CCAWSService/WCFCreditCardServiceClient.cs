using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.ServiceModel;

namespace VWinPayments.CCAWSService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WCFCreditCardServiceClient : System.ServiceModel.ClientBase<IWCFCreditCardService>, IWCFCreditCardService {
        
        public WCFCreditCardServiceClient() {
        }
        
        public WCFCreditCardServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WCFCreditCardServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WCFCreditCardServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WCFCreditCardServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetValidateFieldsForCardTypeResponse IWCFCreditCardService.GetValidateFieldsForCardType(GetValidateFieldsForCardTypeRequest request) {
            return base.Channel.GetValidateFieldsForCardType(request);
        }
        
        public XmlElement GetValidateFieldsForCardType(ProfileMode mode, XmlElement cardTypeXml) {
            GetValidateFieldsForCardTypeRequest inValue = new GetValidateFieldsForCardTypeRequest();
            inValue.Body = new GetValidateFieldsForCardTypeRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardTypeXml = cardTypeXml;
            GetValidateFieldsForCardTypeResponse retVal = ((IWCFCreditCardService)(this)).GetValidateFieldsForCardType(inValue);
            return retVal.Body.GetValidateFieldsForCardTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetValidateFieldsForNumberResponse IWCFCreditCardService.GetValidateFieldsForNumber(GetValidateFieldsForNumberRequest request) {
            return base.Channel.GetValidateFieldsForNumber(request);
        }
        
        public XmlElement GetValidateFieldsForNumber(ProfileMode mode, string cardNumber) {
            GetValidateFieldsForNumberRequest inValue = new GetValidateFieldsForNumberRequest();
            inValue.Body = new GetValidateFieldsForNumberRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardNumber = cardNumber;
            GetValidateFieldsForNumberResponse retVal = ((IWCFCreditCardService)(this)).GetValidateFieldsForNumber(inValue);
            return retVal.Body.GetValidateFieldsForNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetValidateFieldsForProfileResponse IWCFCreditCardService.GetValidateFieldsForProfile(GetValidateFieldsForProfileRequest request) {
            return base.Channel.GetValidateFieldsForProfile(request);
        }
        
        public XmlElement GetValidateFieldsForProfile() {
            GetValidateFieldsForProfileRequest inValue = new GetValidateFieldsForProfileRequest();
            inValue.Body = new GetValidateFieldsForProfileRequestBody();
            GetValidateFieldsForProfileResponse retVal = ((IWCFCreditCardService)(this)).GetValidateFieldsForProfile(inValue);
            return retVal.Body.GetValidateFieldsForProfileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAuthoriseFieldsForCardTypeResponse IWCFCreditCardService.GetAuthoriseFieldsForCardType(GetAuthoriseFieldsForCardTypeRequest request) {
            return base.Channel.GetAuthoriseFieldsForCardType(request);
        }
        
        public XmlElement GetAuthoriseFieldsForCardType(ProfileMode mode, XmlElement cardTypeXml) {
            GetAuthoriseFieldsForCardTypeRequest inValue = new GetAuthoriseFieldsForCardTypeRequest();
            inValue.Body = new GetAuthoriseFieldsForCardTypeRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardTypeXml = cardTypeXml;
            GetAuthoriseFieldsForCardTypeResponse retVal = ((IWCFCreditCardService)(this)).GetAuthoriseFieldsForCardType(inValue);
            return retVal.Body.GetAuthoriseFieldsForCardTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedGetAuthoriseFieldsResponse IWCFCreditCardService.EncryptedGetAuthoriseFields(EncryptedGetAuthoriseFieldsRequest request) {
            return base.Channel.EncryptedGetAuthoriseFields(request);
        }
        
        public XmlElement EncryptedGetAuthoriseFields(string controlBlock) {
            EncryptedGetAuthoriseFieldsRequest inValue = new EncryptedGetAuthoriseFieldsRequest();
            inValue.Body = new EncryptedGetAuthoriseFieldsRequestBody();
            inValue.Body.controlBlock = controlBlock;
            EncryptedGetAuthoriseFieldsResponse retVal = ((IWCFCreditCardService)(this)).EncryptedGetAuthoriseFields(inValue);
            return retVal.Body.EncryptedGetAuthoriseFieldsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAuthoriseFieldsForNumberResponse IWCFCreditCardService.GetAuthoriseFieldsForNumber(GetAuthoriseFieldsForNumberRequest request) {
            return base.Channel.GetAuthoriseFieldsForNumber(request);
        }
        
        public XmlElement GetAuthoriseFieldsForNumber(ProfileMode mode, string cardNumber) {
            GetAuthoriseFieldsForNumberRequest inValue = new GetAuthoriseFieldsForNumberRequest();
            inValue.Body = new GetAuthoriseFieldsForNumberRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardNumber = cardNumber;
            GetAuthoriseFieldsForNumberResponse retVal = ((IWCFCreditCardService)(this)).GetAuthoriseFieldsForNumber(inValue);
            return retVal.Body.GetAuthoriseFieldsForNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAuthoriseFieldsForProfileResponse IWCFCreditCardService.GetAuthoriseFieldsForProfile(GetAuthoriseFieldsForProfileRequest request) {
            return base.Channel.GetAuthoriseFieldsForProfile(request);
        }
        
        public XmlElement GetAuthoriseFieldsForProfile() {
            GetAuthoriseFieldsForProfileRequest inValue = new GetAuthoriseFieldsForProfileRequest();
            inValue.Body = new GetAuthoriseFieldsForProfileRequestBody();
            GetAuthoriseFieldsForProfileResponse retVal = ((IWCFCreditCardService)(this)).GetAuthoriseFieldsForProfile(inValue);
            return retVal.Body.GetAuthoriseFieldsForProfileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetChargeFieldsForCardTypeResponse IWCFCreditCardService.GetChargeFieldsForCardType(GetChargeFieldsForCardTypeRequest request) {
            return base.Channel.GetChargeFieldsForCardType(request);
        }
        
        public XmlElement GetChargeFieldsForCardType(ProfileMode mode, XmlElement cardTypeXml) {
            GetChargeFieldsForCardTypeRequest inValue = new GetChargeFieldsForCardTypeRequest();
            inValue.Body = new GetChargeFieldsForCardTypeRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardTypeXml = cardTypeXml;
            GetChargeFieldsForCardTypeResponse retVal = ((IWCFCreditCardService)(this)).GetChargeFieldsForCardType(inValue);
            return retVal.Body.GetChargeFieldsForCardTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedGetChargeFieldsResponse IWCFCreditCardService.EncryptedGetChargeFields(EncryptedGetChargeFieldsRequest request) {
            return base.Channel.EncryptedGetChargeFields(request);
        }
        
        public XmlElement EncryptedGetChargeFields(string controlBlock) {
            EncryptedGetChargeFieldsRequest inValue = new EncryptedGetChargeFieldsRequest();
            inValue.Body = new EncryptedGetChargeFieldsRequestBody();
            inValue.Body.controlBlock = controlBlock;
            EncryptedGetChargeFieldsResponse retVal = ((IWCFCreditCardService)(this)).EncryptedGetChargeFields(inValue);
            return retVal.Body.EncryptedGetChargeFieldsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetChargeFieldsForNumberResponse IWCFCreditCardService.GetChargeFieldsForNumber(GetChargeFieldsForNumberRequest request) {
            return base.Channel.GetChargeFieldsForNumber(request);
        }
        
        public XmlElement GetChargeFieldsForNumber(ProfileMode mode, string cardNumber) {
            GetChargeFieldsForNumberRequest inValue = new GetChargeFieldsForNumberRequest();
            inValue.Body = new GetChargeFieldsForNumberRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardNumber = cardNumber;
            GetChargeFieldsForNumberResponse retVal = ((IWCFCreditCardService)(this)).GetChargeFieldsForNumber(inValue);
            return retVal.Body.GetChargeFieldsForNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetChargeFieldsForProfileResponse IWCFCreditCardService.GetChargeFieldsForProfile(GetChargeFieldsForProfileRequest request) {
            return base.Channel.GetChargeFieldsForProfile(request);
        }
        
        public XmlElement GetChargeFieldsForProfile() {
            GetChargeFieldsForProfileRequest inValue = new GetChargeFieldsForProfileRequest();
            inValue.Body = new GetChargeFieldsForProfileRequestBody();
            GetChargeFieldsForProfileResponse retVal = ((IWCFCreditCardService)(this)).GetChargeFieldsForProfile(inValue);
            return retVal.Body.GetChargeFieldsForProfileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAuthorisedChargeFieldsForCardTypeResponse IWCFCreditCardService.GetAuthorisedChargeFieldsForCardType(GetAuthorisedChargeFieldsForCardTypeRequest request) {
            return base.Channel.GetAuthorisedChargeFieldsForCardType(request);
        }
        
        public XmlElement GetAuthorisedChargeFieldsForCardType(ProfileMode mode, XmlElement cardTypeXml) {
            GetAuthorisedChargeFieldsForCardTypeRequest inValue = new GetAuthorisedChargeFieldsForCardTypeRequest();
            inValue.Body = new GetAuthorisedChargeFieldsForCardTypeRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardTypeXml = cardTypeXml;
            GetAuthorisedChargeFieldsForCardTypeResponse retVal = ((IWCFCreditCardService)(this)).GetAuthorisedChargeFieldsForCardType(inValue);
            return retVal.Body.GetAuthorisedChargeFieldsForCardTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedGetAuthorisedChargeFieldsResponse IWCFCreditCardService.EncryptedGetAuthorisedChargeFields(EncryptedGetAuthorisedChargeFieldsRequest request) {
            return base.Channel.EncryptedGetAuthorisedChargeFields(request);
        }
        
        public XmlElement EncryptedGetAuthorisedChargeFields(string controlBlock) {
            EncryptedGetAuthorisedChargeFieldsRequest inValue = new EncryptedGetAuthorisedChargeFieldsRequest();
            inValue.Body = new EncryptedGetAuthorisedChargeFieldsRequestBody();
            inValue.Body.controlBlock = controlBlock;
            EncryptedGetAuthorisedChargeFieldsResponse retVal = ((IWCFCreditCardService)(this)).EncryptedGetAuthorisedChargeFields(inValue);
            return retVal.Body.EncryptedGetAuthorisedChargeFieldsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAuthorisedChargeFieldsForNumberResponse IWCFCreditCardService.GetAuthorisedChargeFieldsForNumber(GetAuthorisedChargeFieldsForNumberRequest request) {
            return base.Channel.GetAuthorisedChargeFieldsForNumber(request);
        }
        
        public XmlElement GetAuthorisedChargeFieldsForNumber(ProfileMode mode, string cardNumber) {
            GetAuthorisedChargeFieldsForNumberRequest inValue = new GetAuthorisedChargeFieldsForNumberRequest();
            inValue.Body = new GetAuthorisedChargeFieldsForNumberRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardNumber = cardNumber;
            GetAuthorisedChargeFieldsForNumberResponse retVal = ((IWCFCreditCardService)(this)).GetAuthorisedChargeFieldsForNumber(inValue);
            return retVal.Body.GetAuthorisedChargeFieldsForNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAuthorisedChargeFieldsForProfileResponse IWCFCreditCardService.GetAuthorisedChargeFieldsForProfile(GetAuthorisedChargeFieldsForProfileRequest request) {
            return base.Channel.GetAuthorisedChargeFieldsForProfile(request);
        }
        
        public XmlElement GetAuthorisedChargeFieldsForProfile() {
            GetAuthorisedChargeFieldsForProfileRequest inValue = new GetAuthorisedChargeFieldsForProfileRequest();
            inValue.Body = new GetAuthorisedChargeFieldsForProfileRequestBody();
            GetAuthorisedChargeFieldsForProfileResponse retVal = ((IWCFCreditCardService)(this)).GetAuthorisedChargeFieldsForProfile(inValue);
            return retVal.Body.GetAuthorisedChargeFieldsForProfileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSupportedCurrenciesResponse IWCFCreditCardService.GetSupportedCurrencies(GetSupportedCurrenciesRequest request) {
            return base.Channel.GetSupportedCurrencies(request);
        }
        
        public XmlElement GetSupportedCurrencies() {
            GetSupportedCurrenciesRequest inValue = new GetSupportedCurrenciesRequest();
            inValue.Body = new GetSupportedCurrenciesRequestBody();
            GetSupportedCurrenciesResponse retVal = ((IWCFCreditCardService)(this)).GetSupportedCurrencies(inValue);
            return retVal.Body.GetSupportedCurrenciesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRefundFieldsForCardTypeResponse IWCFCreditCardService.GetRefundFieldsForCardType(GetRefundFieldsForCardTypeRequest request) {
            return base.Channel.GetRefundFieldsForCardType(request);
        }
        
        public XmlElement GetRefundFieldsForCardType(ProfileMode mode, XmlElement cardTypeXml) {
            GetRefundFieldsForCardTypeRequest inValue = new GetRefundFieldsForCardTypeRequest();
            inValue.Body = new GetRefundFieldsForCardTypeRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardTypeXml = cardTypeXml;
            GetRefundFieldsForCardTypeResponse retVal = ((IWCFCreditCardService)(this)).GetRefundFieldsForCardType(inValue);
            return retVal.Body.GetRefundFieldsForCardTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRefundFieldsForNumberResponse IWCFCreditCardService.GetRefundFieldsForNumber(GetRefundFieldsForNumberRequest request) {
            return base.Channel.GetRefundFieldsForNumber(request);
        }
        
        public XmlElement GetRefundFieldsForNumber(ProfileMode mode, string cardNumber) {
            GetRefundFieldsForNumberRequest inValue = new GetRefundFieldsForNumberRequest();
            inValue.Body = new GetRefundFieldsForNumberRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardNumber = cardNumber;
            GetRefundFieldsForNumberResponse retVal = ((IWCFCreditCardService)(this)).GetRefundFieldsForNumber(inValue);
            return retVal.Body.GetRefundFieldsForNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRefundFieldsForProfileResponse IWCFCreditCardService.GetRefundFieldsForProfile(GetRefundFieldsForProfileRequest request) {
            return base.Channel.GetRefundFieldsForProfile(request);
        }
        
        public XmlElement GetRefundFieldsForProfile() {
            GetRefundFieldsForProfileRequest inValue = new GetRefundFieldsForProfileRequest();
            inValue.Body = new GetRefundFieldsForProfileRequestBody();
            GetRefundFieldsForProfileResponse retVal = ((IWCFCreditCardService)(this)).GetRefundFieldsForProfile(inValue);
            return retVal.Body.GetRefundFieldsForProfileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedGetRefundFieldsResponse IWCFCreditCardService.EncryptedGetRefundFields(EncryptedGetRefundFieldsRequest request) {
            return base.Channel.EncryptedGetRefundFields(request);
        }
        
        public XmlElement EncryptedGetRefundFields(string controlBlock) {
            EncryptedGetRefundFieldsRequest inValue = new EncryptedGetRefundFieldsRequest();
            inValue.Body = new EncryptedGetRefundFieldsRequestBody();
            inValue.Body.controlBlock = controlBlock;
            EncryptedGetRefundFieldsResponse retVal = ((IWCFCreditCardService)(this)).EncryptedGetRefundFields(inValue);
            return retVal.Body.EncryptedGetRefundFieldsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMaintainProfileFieldsForActionResponse IWCFCreditCardService.GetMaintainProfileFieldsForAction(GetMaintainProfileFieldsForActionRequest request) {
            return base.Channel.GetMaintainProfileFieldsForAction(request);
        }
        
        public XmlElement GetMaintainProfileFieldsForAction(ProfileAction profileAction) {
            GetMaintainProfileFieldsForActionRequest inValue = new GetMaintainProfileFieldsForActionRequest();
            inValue.Body = new GetMaintainProfileFieldsForActionRequestBody();
            inValue.Body.profileAction = profileAction;
            GetMaintainProfileFieldsForActionResponse retVal = ((IWCFCreditCardService)(this)).GetMaintainProfileFieldsForAction(inValue);
            return retVal.Body.GetMaintainProfileFieldsForActionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateNumberResponse IWCFCreditCardService.ValidateNumber(ValidateNumberRequest request) {
            return base.Channel.ValidateNumber(request);
        }
        
        public XmlElement ValidateNumber(string cardNumber) {
            ValidateNumberRequest inValue = new ValidateNumberRequest();
            inValue.Body = new ValidateNumberRequestBody();
            inValue.Body.cardNumber = cardNumber;
            ValidateNumberResponse retVal = ((IWCFCreditCardService)(this)).ValidateNumber(inValue);
            return retVal.Body.ValidateNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateResponse IWCFCreditCardService.Validate(ValidateRequest request) {
            return base.Channel.Validate(request);
        }
        
        public void Validate(ProfileMode mode, XmlElement cardFieldsXml) {
            ValidateRequest inValue = new ValidateRequest();
            inValue.Body = new ValidateRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            ((IWCFCreditCardService)(this)).Validate(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthoriseResponse IWCFCreditCardService.Authorise(AuthoriseRequest request) {
            return base.Channel.Authorise(request);
        }
        
        public CCAWSResponse Authorise(ProfileMode mode, XmlElement cardFieldsXml) {
            AuthoriseRequest inValue = new AuthoriseRequest();
            inValue.Body = new AuthoriseRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            AuthoriseResponse retVal = ((IWCFCreditCardService)(this)).Authorise(inValue);
            return retVal.Body.AuthoriseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedAuthoriseResponse IWCFCreditCardService.EncryptedAuthorise(EncryptedAuthoriseRequest request) {
            return base.Channel.EncryptedAuthorise(request);
        }
        
        public CCAWSResponse EncryptedAuthorise(XmlElement cardFieldsXml, string controlBlock) {
            EncryptedAuthoriseRequest inValue = new EncryptedAuthoriseRequest();
            inValue.Body = new EncryptedAuthoriseRequestBody();
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.controlBlock = controlBlock;
            EncryptedAuthoriseResponse retVal = ((IWCFCreditCardService)(this)).EncryptedAuthorise(inValue);
            return retVal.Body.EncryptedAuthoriseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChargeAuthorisedResponse IWCFCreditCardService.ChargeAuthorised(ChargeAuthorisedRequest request) {
            return base.Channel.ChargeAuthorised(request);
        }
        
        public CCAWSResponse ChargeAuthorised(ProfileMode mode, string authorisationCode, XmlElement cardFieldsXml) {
            ChargeAuthorisedRequest inValue = new ChargeAuthorisedRequest();
            inValue.Body = new ChargeAuthorisedRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.authorisationCode = authorisationCode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            ChargeAuthorisedResponse retVal = ((IWCFCreditCardService)(this)).ChargeAuthorised(inValue);
            return retVal.Body.ChargeAuthorisedResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedChargeAuthorisedResponse IWCFCreditCardService.EncryptedChargeAuthorised(EncryptedChargeAuthorisedRequest request) {
            return base.Channel.EncryptedChargeAuthorised(request);
        }
        
        public CCAWSResponse EncryptedChargeAuthorised(string authorisationCode, XmlElement cardFieldsXml, string controlBlock) {
            EncryptedChargeAuthorisedRequest inValue = new EncryptedChargeAuthorisedRequest();
            inValue.Body = new EncryptedChargeAuthorisedRequestBody();
            inValue.Body.authorisationCode = authorisationCode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.controlBlock = controlBlock;
            EncryptedChargeAuthorisedResponse retVal = ((IWCFCreditCardService)(this)).EncryptedChargeAuthorised(inValue);
            return retVal.Body.EncryptedChargeAuthorisedResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthoriseAndChargeResponse IWCFCreditCardService.AuthoriseAndCharge(AuthoriseAndChargeRequest request) {
            return base.Channel.AuthoriseAndCharge(request);
        }
        
        public CCAWSResponse AuthoriseAndCharge(ProfileMode mode, XmlElement cardFieldsXml) {
            AuthoriseAndChargeRequest inValue = new AuthoriseAndChargeRequest();
            inValue.Body = new AuthoriseAndChargeRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            AuthoriseAndChargeResponse retVal = ((IWCFCreditCardService)(this)).AuthoriseAndCharge(inValue);
            return retVal.Body.AuthoriseAndChargeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedAuthoriseAndChargeResponse IWCFCreditCardService.EncryptedAuthoriseAndCharge(EncryptedAuthoriseAndChargeRequest request) {
            return base.Channel.EncryptedAuthoriseAndCharge(request);
        }
        
        public CCAWSResponse EncryptedAuthoriseAndCharge(XmlElement cardFieldsXml, string controlBlock) {
            EncryptedAuthoriseAndChargeRequest inValue = new EncryptedAuthoriseAndChargeRequest();
            inValue.Body = new EncryptedAuthoriseAndChargeRequestBody();
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.controlBlock = controlBlock;
            EncryptedAuthoriseAndChargeResponse retVal = ((IWCFCreditCardService)(this)).EncryptedAuthoriseAndCharge(inValue);
            return retVal.Body.EncryptedAuthoriseAndChargeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VoidTransactionResponse IWCFCreditCardService.VoidTransaction(VoidTransactionRequest request) {
            return base.Channel.VoidTransaction(request);
        }
        
        public CCAWSResponse VoidTransaction(string authorisationCode, XmlElement cardFieldsXml) {
            VoidTransactionRequest inValue = new VoidTransactionRequest();
            inValue.Body = new VoidTransactionRequestBody();
            inValue.Body.authorisationCode = authorisationCode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            VoidTransactionResponse retVal = ((IWCFCreditCardService)(this)).VoidTransaction(inValue);
            return retVal.Body.VoidTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefundResponse IWCFCreditCardService.Refund(RefundRequest request) {
            return base.Channel.Refund(request);
        }
        
        public CCAWSResponse Refund(ProfileMode mode, XmlElement cardFieldsXml) {
            RefundRequest inValue = new RefundRequest();
            inValue.Body = new RefundRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            RefundResponse retVal = ((IWCFCreditCardService)(this)).Refund(inValue);
            return retVal.Body.RefundResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedRefundResponse IWCFCreditCardService.EncryptedRefund(EncryptedRefundRequest request) {
            return base.Channel.EncryptedRefund(request);
        }
        
        public CCAWSResponse EncryptedRefund(XmlElement cardFieldsXml, string controlBlock) {
            EncryptedRefundRequest inValue = new EncryptedRefundRequest();
            inValue.Body = new EncryptedRefundRequestBody();
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.controlBlock = controlBlock;
            EncryptedRefundResponse retVal = ((IWCFCreditCardService)(this)).EncryptedRefund(inValue);
            return retVal.Body.EncryptedRefundResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MaintainProfileResponse IWCFCreditCardService.MaintainProfile(MaintainProfileRequest request) {
            return base.Channel.MaintainProfile(request);
        }
        
        public ProfileResponse MaintainProfile(XmlElement cardFieldsXml) {
            MaintainProfileRequest inValue = new MaintainProfileRequest();
            inValue.Body = new MaintainProfileRequestBody();
            inValue.Body.cardFieldsXml = cardFieldsXml;
            MaintainProfileResponse retVal = ((IWCFCreditCardService)(this)).MaintainProfile(inValue);
            return retVal.Body.MaintainProfileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateKeysResponse IWCFCreditCardService.CreateKeys(CreateKeysRequest request) {
            return base.Channel.CreateKeys(request);
        }
        
        public ArrayOfString CreateKeys(string keyName) {
            CreateKeysRequest inValue = new CreateKeysRequest();
            inValue.Body = new CreateKeysRequestBody();
            inValue.Body.keyName = keyName;
            CreateKeysResponse retVal = ((IWCFCreditCardService)(this)).CreateKeys(inValue);
            return retVal.Body.CreateKeysResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteKeysResponse IWCFCreditCardService.DeleteKeys(DeleteKeysRequest request) {
            return base.Channel.DeleteKeys(request);
        }
        
        public void DeleteKeys(string keyName) {
            DeleteKeysRequest inValue = new DeleteKeysRequest();
            inValue.Body = new DeleteKeysRequestBody();
            inValue.Body.keyName = keyName;
            ((IWCFCreditCardService)(this)).DeleteKeys(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetContainerNamesResponse IWCFCreditCardService.GetContainerNames(GetContainerNamesRequest request) {
            return base.Channel.GetContainerNames(request);
        }
        
        public ArrayOfString GetContainerNames() {
            GetContainerNamesRequest inValue = new GetContainerNamesRequest();
            inValue.Body = new GetContainerNamesRequestBody();
            GetContainerNamesResponse retVal = ((IWCFCreditCardService)(this)).GetContainerNames(inValue);
            return retVal.Body.GetContainerNamesResult;
        }
        
        public bool HasConnection() {
            return base.Channel.HasConnection();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSupportedTypesResponse IWCFCreditCardService.GetSupportedTypes(GetSupportedTypesRequest request) {
            return base.Channel.GetSupportedTypes(request);
        }
        
        public XmlElement GetSupportedTypes() {
            GetSupportedTypesRequest inValue = new GetSupportedTypesRequest();
            inValue.Body = new GetSupportedTypesRequestBody();
            GetSupportedTypesResponse retVal = ((IWCFCreditCardService)(this)).GetSupportedTypes(inValue);
            return retVal.Body.GetSupportedTypesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsSupportedTypeStringResponse IWCFCreditCardService.IsSupportedTypeString(IsSupportedTypeStringRequest request) {
            return base.Channel.IsSupportedTypeString(request);
        }
        
        public bool IsSupportedTypeString(string cardType) {
            IsSupportedTypeStringRequest inValue = new IsSupportedTypeStringRequest();
            inValue.Body = new IsSupportedTypeStringRequestBody();
            inValue.Body.cardType = cardType;
            IsSupportedTypeStringResponse retVal = ((IWCFCreditCardService)(this)).IsSupportedTypeString(inValue);
            return retVal.Body.IsSupportedTypeStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsSupportedTypeResponse IWCFCreditCardService.IsSupportedType(IsSupportedTypeRequest request) {
            return base.Channel.IsSupportedType(request);
        }
        
        public bool IsSupportedType(XmlElement cardTypeXml) {
            IsSupportedTypeRequest inValue = new IsSupportedTypeRequest();
            inValue.Body = new IsSupportedTypeRequestBody();
            inValue.Body.cardTypeXml = cardTypeXml;
            IsSupportedTypeResponse retVal = ((IWCFCreditCardService)(this)).IsSupportedType(inValue);
            return retVal.Body.IsSupportedTypeResult;
        }
        
        public bool IsSupportedOperation(OperationType operationType) {
            return base.Channel.IsSupportedOperation(operationType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthorisePurchasingCardResponse IWCFCreditCardService.AuthorisePurchasingCard(AuthorisePurchasingCardRequest request) {
            return base.Channel.AuthorisePurchasingCard(request);
        }
        
        public CCAWSResponse AuthorisePurchasingCard(ProfileMode mode, XmlElement cardFieldsXml, CCAWSRequest cCAWSRequest) {
            AuthorisePurchasingCardRequest inValue = new AuthorisePurchasingCardRequest();
            inValue.Body = new AuthorisePurchasingCardRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.cCAWSRequest = cCAWSRequest;
            AuthorisePurchasingCardResponse retVal = ((IWCFCreditCardService)(this)).AuthorisePurchasingCard(inValue);
            return retVal.Body.AuthorisePurchasingCardResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedAuthorisePurchasingCardResponse IWCFCreditCardService.EncryptedAuthorisePurchasingCard(EncryptedAuthorisePurchasingCardRequest request) {
            return base.Channel.EncryptedAuthorisePurchasingCard(request);
        }
        
        public CCAWSResponse EncryptedAuthorisePurchasingCard(XmlElement cardFieldsXml, string controlBlock, CCAWSRequest cCAWSRequest) {
            EncryptedAuthorisePurchasingCardRequest inValue = new EncryptedAuthorisePurchasingCardRequest();
            inValue.Body = new EncryptedAuthorisePurchasingCardRequestBody();
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.controlBlock = controlBlock;
            inValue.Body.cCAWSRequest = cCAWSRequest;
            EncryptedAuthorisePurchasingCardResponse retVal = ((IWCFCreditCardService)(this)).EncryptedAuthorisePurchasingCard(inValue);
            return retVal.Body.EncryptedAuthorisePurchasingCardResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthoriseAndChargePurchasingCardResponse IWCFCreditCardService.AuthoriseAndChargePurchasingCard(AuthoriseAndChargePurchasingCardRequest request) {
            return base.Channel.AuthoriseAndChargePurchasingCard(request);
        }
        
        public CCAWSResponse AuthoriseAndChargePurchasingCard(ProfileMode mode, XmlElement cardFieldsXml, CCAWSRequest cCAWSRequest) {
            AuthoriseAndChargePurchasingCardRequest inValue = new AuthoriseAndChargePurchasingCardRequest();
            inValue.Body = new AuthoriseAndChargePurchasingCardRequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.cCAWSRequest = cCAWSRequest;
            AuthoriseAndChargePurchasingCardResponse retVal = ((IWCFCreditCardService)(this)).AuthoriseAndChargePurchasingCard(inValue);
            return retVal.Body.AuthoriseAndChargePurchasingCardResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthoriseAndChargeL3Response IWCFCreditCardService.AuthoriseAndChargeL3(AuthoriseAndChargeL3Request request) {
            return base.Channel.AuthoriseAndChargeL3(request);
        }
        
        public CCAWSResponse AuthoriseAndChargeL3(ProfileMode mode, XmlElement cardFieldsXml, CCAWSRequest cCAWSRequest) {
            AuthoriseAndChargeL3Request inValue = new AuthoriseAndChargeL3Request();
            inValue.Body = new AuthoriseAndChargeL3RequestBody();
            inValue.Body.mode = mode;
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.cCAWSRequest = cCAWSRequest;
            AuthoriseAndChargeL3Response retVal = ((IWCFCreditCardService)(this)).AuthoriseAndChargeL3(inValue);
            return retVal.Body.AuthoriseAndChargeL3Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptedAuthoriseAndChargePurchasingCardResponse IWCFCreditCardService.EncryptedAuthoriseAndChargePurchasingCard(EncryptedAuthoriseAndChargePurchasingCardRequest request) {
            return base.Channel.EncryptedAuthoriseAndChargePurchasingCard(request);
        }
        
        public CCAWSResponse EncryptedAuthoriseAndChargePurchasingCard(XmlElement cardFieldsXml, string controlBlock, CCAWSRequest cCAWSRequest) {
            EncryptedAuthoriseAndChargePurchasingCardRequest inValue = new EncryptedAuthoriseAndChargePurchasingCardRequest();
            inValue.Body = new EncryptedAuthoriseAndChargePurchasingCardRequestBody();
            inValue.Body.cardFieldsXml = cardFieldsXml;
            inValue.Body.controlBlock = controlBlock;
            inValue.Body.cCAWSRequest = cCAWSRequest;
            EncryptedAuthoriseAndChargePurchasingCardResponse retVal = ((IWCFCreditCardService)(this)).EncryptedAuthoriseAndChargePurchasingCard(inValue);
            return retVal.Body.EncryptedAuthoriseAndChargePurchasingCardResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePaymentechLevel3CoreResponse IWCFCreditCardService.CreatePaymentechLevel3Core(CreatePaymentechLevel3CoreRequest request) {
            return base.Channel.CreatePaymentechLevel3Core(request);
        }
        
        public PurchasingCardLevel3Core CreatePaymentechLevel3Core(PurchasingCardLevel3Core core) {
            CreatePaymentechLevel3CoreRequest inValue = new CreatePaymentechLevel3CoreRequest();
            inValue.Body = new CreatePaymentechLevel3CoreRequestBody();
            inValue.Body.core = core;
            CreatePaymentechLevel3CoreResponse retVal = ((IWCFCreditCardService)(this)).CreatePaymentechLevel3Core(inValue);
            return retVal.Body.CreatePaymentechLevel3CoreResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePaymentechLevel3LineItemResponse IWCFCreditCardService.CreatePaymentechLevel3LineItem(CreatePaymentechLevel3LineItemRequest request) {
            return base.Channel.CreatePaymentechLevel3LineItem(request);
        }
        
        public PurchasingCardLevel3LineItem CreatePaymentechLevel3LineItem(PurchasingCardLevel3LineItem core) {
            CreatePaymentechLevel3LineItemRequest inValue = new CreatePaymentechLevel3LineItemRequest();
            inValue.Body = new CreatePaymentechLevel3LineItemRequestBody();
            inValue.Body.core = core;
            CreatePaymentechLevel3LineItemResponse retVal = ((IWCFCreditCardService)(this)).CreatePaymentechLevel3LineItem(inValue);
            return retVal.Body.CreatePaymentechLevel3LineItemResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCCAWSRequestResponse IWCFCreditCardService.CreateCCAWSRequest(CreateCCAWSRequestRequest request) {
            return base.Channel.CreateCCAWSRequest(request);
        }
        
        public CCAWSRequest CreateCCAWSRequest() {
            CreateCCAWSRequestRequest inValue = new CreateCCAWSRequestRequest();
            inValue.Body = new CreateCCAWSRequestRequestBody();
            CreateCCAWSRequestResponse retVal = ((IWCFCreditCardService)(this)).CreateCCAWSRequest(inValue);
            return retVal.Body.CreateCCAWSRequestResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddOrReplaceHostDataResponse IWCFCreditCardService.AddOrReplaceHostData(AddOrReplaceHostDataRequest request) {
            return base.Channel.AddOrReplaceHostData(request);
        }
        
        public void AddOrReplaceHostData(string key, HostData data) {
            AddOrReplaceHostDataRequest inValue = new AddOrReplaceHostDataRequest();
            inValue.Body = new AddOrReplaceHostDataRequestBody();
            inValue.Body.key = key;
            inValue.Body.data = data;
            ((IWCFCreditCardService)(this)).AddOrReplaceHostData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHostDataResponse IWCFCreditCardService.GetHostData(GetHostDataRequest request) {
            return base.Channel.GetHostData(request);
        }
        
        public HostData GetHostData(string key) {
            GetHostDataRequest inValue = new GetHostDataRequest();
            inValue.Body = new GetHostDataRequestBody();
            inValue.Body.key = key;
            GetHostDataResponse retVal = ((IWCFCreditCardService)(this)).GetHostData(inValue);
            return retVal.Body.GetHostDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ViewHostDataResponse IWCFCreditCardService.ViewHostData(ViewHostDataRequest request) {
            return base.Channel.ViewHostData(request);
        }
        
        public ArrayOfString ViewHostData() {
            ViewHostDataRequest inValue = new ViewHostDataRequest();
            inValue.Body = new ViewHostDataRequestBody();
            ViewHostDataResponse retVal = ((IWCFCreditCardService)(this)).ViewHostData(inValue);
            return retVal.Body.ViewHostDataResult;
        }
    }
}
