namespace VWinPayments.CCAWSService {
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://caldaria.com/webservices/", ConfigurationName="CCAWSService.IWCFCreditCardService")]
    public interface IWCFCreditCardService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetValidateFieldsForCardTy" +
            "pe", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetValidateFieldsForCardTy" +
            "peResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetValidateFieldsForCardTypeResponse GetValidateFieldsForCardType(VWinPayments.CCAWSService.GetValidateFieldsForCardTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetValidateFieldsForNumbe" +
            "r", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetValidateFieldsForNumbe" +
            "rResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetValidateFieldsForNumberResponse GetValidateFieldsForNumber(VWinPayments.CCAWSService.GetValidateFieldsForNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetValidateFieldsForProf" +
            "ile", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetValidateFieldsForProf" +
            "ileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetValidateFieldsForProfileResponse GetValidateFieldsForProfile(VWinPayments.CCAWSService.GetValidateFieldsForProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthoriseFieldsForCar" +
            "dType", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthoriseFieldsForCar" +
            "dTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetAuthoriseFieldsForCardTypeResponse GetAuthoriseFieldsForCardType(VWinPayments.CCAWSService.GetAuthoriseFieldsForCardTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedGetAuthoriseFiel" +
            "ds", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedGetAuthoriseFiel" +
            "dsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedGetAuthoriseFieldsResponse EncryptedGetAuthoriseFields(VWinPayments.CCAWSService.EncryptedGetAuthoriseFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthoriseFieldsForNumb" +
            "er", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthoriseFieldsForNumb" +
            "erResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetAuthoriseFieldsForNumberResponse GetAuthoriseFieldsForNumber(VWinPayments.CCAWSService.GetAuthoriseFieldsForNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthoriseFieldsForProf" +
            "ile", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthoriseFieldsForProf" +
            "ileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetAuthoriseFieldsForProfileResponse GetAuthoriseFieldsForProfile(VWinPayments.CCAWSService.GetAuthoriseFieldsForProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetChargeFieldsForCardType" +
            "", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetChargeFieldsForCardType" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetChargeFieldsForCardTypeResponse GetChargeFieldsForCardType(VWinPayments.CCAWSService.GetChargeFieldsForCardTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedGetChargeFields" +
            "", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedGetChargeFields" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedGetChargeFieldsResponse EncryptedGetChargeFields(VWinPayments.CCAWSService.EncryptedGetChargeFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetChargeFieldsForNumber" +
            "", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetChargeFieldsForNumber" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetChargeFieldsForNumberResponse GetChargeFieldsForNumber(VWinPayments.CCAWSService.GetChargeFieldsForNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetChargeFieldsForProfil" +
            "e", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetChargeFieldsForProfil" +
            "eResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetChargeFieldsForProfileResponse GetChargeFieldsForProfile(VWinPayments.CCAWSService.GetChargeFieldsForProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthorisedChargeField" +
            "sForCardType", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthorisedChargeField" +
            "sForCardTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetAuthorisedChargeFieldsForCardTypeResponse GetAuthorisedChargeFieldsForCardType(VWinPayments.CCAWSService.GetAuthorisedChargeFieldsForCardTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedGetAuthorisedCh" +
            "argeFields", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedGetAuthorisedCh" +
            "argeFieldsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedGetAuthorisedChargeFieldsResponse EncryptedGetAuthorisedChargeFields(VWinPayments.CCAWSService.EncryptedGetAuthorisedChargeFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthorisedChargeField" +
            "sForNumber", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthorisedChargeField" +
            "sForNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetAuthorisedChargeFieldsForNumberResponse GetAuthorisedChargeFieldsForNumber(VWinPayments.CCAWSService.GetAuthorisedChargeFieldsForNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthorisedChargeField" +
            "sForProfile", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetAuthorisedChargeField" +
            "sForProfileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetAuthorisedChargeFieldsForProfileResponse GetAuthorisedChargeFieldsForProfile(VWinPayments.CCAWSService.GetAuthorisedChargeFieldsForProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetSupportedCurrencies", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetSupportedCurrencies" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetSupportedCurrenciesResponse GetSupportedCurrencies(VWinPayments.CCAWSService.GetSupportedCurrenciesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetRefundFieldsForCardTyp" +
            "e", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetRefundFieldsForCardTyp" +
            "eResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetRefundFieldsForCardTypeResponse GetRefundFieldsForCardType(VWinPayments.CCAWSService.GetRefundFieldsForCardTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetRefundFieldsForNumber", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetRefundFieldsForNumber" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetRefundFieldsForNumberResponse GetRefundFieldsForNumber(VWinPayments.CCAWSService.GetRefundFieldsForNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetRefundFieldsForProfil" +
            "e", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetRefundFieldsForProfil" +
            "eResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetRefundFieldsForProfileResponse GetRefundFieldsForProfile(VWinPayments.CCAWSService.GetRefundFieldsForProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedGetRefundFields", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedGetRefundFields" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedGetRefundFieldsResponse EncryptedGetRefundFields(VWinPayments.CCAWSService.EncryptedGetRefundFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetMaintainProfileField" +
            "sForAction", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetMaintainProfileField" +
            "sForActionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetMaintainProfileFieldsForActionResponse GetMaintainProfileFieldsForAction(VWinPayments.CCAWSService.GetMaintainProfileFieldsForActionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/ValidateNumber", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/ValidateNumberRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.ValidateNumberResponse ValidateNumber(VWinPayments.CCAWSService.ValidateNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/Validate", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/ValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.ValidateResponse Validate(VWinPayments.CCAWSService.ValidateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/Authorise", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/AuthoriseRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.AuthoriseResponse Authorise(VWinPayments.CCAWSService.AuthoriseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedAuthorise", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedAuthoriseRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedAuthoriseResponse EncryptedAuthorise(VWinPayments.CCAWSService.EncryptedAuthoriseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/ChargeAuthorised", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/ChargeAuthorisedRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.ChargeAuthorisedResponse ChargeAuthorised(VWinPayments.CCAWSService.ChargeAuthorisedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedChargeAuthorised", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedChargeAuthorisedR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedChargeAuthorisedResponse EncryptedChargeAuthorised(VWinPayments.CCAWSService.EncryptedChargeAuthorisedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/AuthoriseAndCharge", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/AuthoriseAndChargeRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.AuthoriseAndChargeResponse AuthoriseAndCharge(VWinPayments.CCAWSService.AuthoriseAndChargeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedAuthoriseAndChar" +
            "ge", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedAuthoriseAndChar" +
            "geResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedAuthoriseAndChargeResponse EncryptedAuthoriseAndCharge(VWinPayments.CCAWSService.EncryptedAuthoriseAndChargeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/VoidTransaction", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/VoidTransactionRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.VoidTransactionResponse VoidTransaction(VWinPayments.CCAWSService.VoidTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/Refund", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/RefundResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.RefundResponse Refund(VWinPayments.CCAWSService.RefundRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedRefund", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedRefundResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedRefundResponse EncryptedRefund(VWinPayments.CCAWSService.EncryptedRefundRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/MaintainProfile", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/MaintainProfileResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.MaintainProfileResponse MaintainProfile(VWinPayments.CCAWSService.MaintainProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/CreateKeys", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/CreateKeysResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.CreateKeysResponse CreateKeys(VWinPayments.CCAWSService.CreateKeysRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/DeleteKeys", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/DeleteKeysRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.DeleteKeysResponse DeleteKeys(VWinPayments.CCAWSService.DeleteKeysRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetContainerNames", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetContainerNamesR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetContainerNamesResponse GetContainerNames(VWinPayments.CCAWSService.GetContainerNamesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/HasConnection", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/HasConnectionRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        bool HasConnection();

        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetSupportedTypes", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetSupportedTypes" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetSupportedTypesResponse GetSupportedTypes(VWinPayments.CCAWSService.GetSupportedTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/IsSupportedTypeString", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/IsSupportedTypeString" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.IsSupportedTypeStringResponse IsSupportedTypeString(VWinPayments.CCAWSService.IsSupportedTypeStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/IsSupportedType", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/IsSupportedTypeRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.IsSupportedTypeResponse IsSupportedType(VWinPayments.CCAWSService.IsSupportedTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/IsSupportedOperation", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/IsSupportedOperat" +
            "ionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        bool IsSupportedOperation(VWinPayments.CCAWSService.OperationType operationType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/AuthorisePurchasingCard", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/AuthorisePurchasingCar" +
            "dResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.AuthorisePurchasingCardResponse AuthorisePurchasingCard(VWinPayments.CCAWSService.AuthorisePurchasingCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedAuthorisePurchas" +
            "ingCard", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedAuthorisePurchas" +
            "ingCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedAuthorisePurchasingCardResponse EncryptedAuthorisePurchasingCard(VWinPayments.CCAWSService.EncryptedAuthorisePurchasingCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/AuthoriseAndChargePurcha" +
            "singCard", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/AuthoriseAndChargePurcha" +
            "singCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.AuthoriseAndChargePurchasingCardResponse AuthoriseAndChargePurchasingCard(VWinPayments.CCAWSService.AuthoriseAndChargePurchasingCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/AuthoriseAndChargeL3", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/AuthoriseAndChargeL3Res" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.AuthoriseAndChargeL3Response AuthoriseAndChargeL3(VWinPayments.CCAWSService.AuthoriseAndChargeL3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedAuthoriseAndCh" +
            "argePurchasingCard", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/EncryptedAuthoriseAndCh" +
            "argePurchasingCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.EncryptedAuthoriseAndChargePurchasingCardResponse EncryptedAuthoriseAndChargePurchasingCard(VWinPayments.CCAWSService.EncryptedAuthoriseAndChargePurchasingCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/CreatePaymentechLevel3C" +
            "ore", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/CreatePaymentechLevel3C" +
            "oreResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.CreatePaymentechLevel3CoreResponse CreatePaymentechLevel3Core(VWinPayments.CCAWSService.CreatePaymentechLevel3CoreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/CreatePaymentechLevel3L" +
            "ineItem", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/CreatePaymentechLevel3L" +
            "ineItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.CreatePaymentechLevel3LineItemResponse CreatePaymentechLevel3LineItem(VWinPayments.CCAWSService.CreatePaymentechLevel3LineItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/CreateCCAWSRequest", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/CreateCCAWSRequestRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.CreateCCAWSRequestResponse CreateCCAWSRequest(VWinPayments.CCAWSService.CreateCCAWSRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/AddOrReplaceHostData", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/AddOrReplaceHostDataRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.AddOrReplaceHostDataResponse AddOrReplaceHostData(VWinPayments.CCAWSService.AddOrReplaceHostDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/GetHostData", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/GetHostDataResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.GetHostDataResponse GetHostData(VWinPayments.CCAWSService.GetHostDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://caldaria.com/webservices/IWCFCreditCardService/ViewHostData", ReplyAction="http://caldaria.com/webservices/IWCFCreditCardService/ViewHostDataResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(VWinPayments.CCAWSService.ErrorCode), Action="http://www.caldaria.com/ErrorCode", Name="ErrorCode", Namespace="http://schemas.datacontract.org/2004/07/Caldaria.Payment.WebServices")]
        VWinPayments.CCAWSService.ViewHostDataResponse ViewHostData(VWinPayments.CCAWSService.ViewHostDataRequest request);
    }
}
