namespace Renrizo.Catalog.EltaNo.PunchoutIntegratorService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://shopmanagement.service.partner.example", ConfigurationName="PunchoutIntegratorService.ZALVEROShopManagementPortType")]
    public interface ZALVEROShopManagementPortType {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        submitOrderResponse submitOrder(submitOrderRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        pricingAndAvailabilityResponse pricingAndAvailability(pricingAndAvailabilityRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        authenticateUserResponse authenticateUser(authenticateUserRequest request);
    }
}
