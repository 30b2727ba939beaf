namespace Elsanex.Vista4gl.eAddress {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AddressServiceClient : System.ServiceModel.ClientBase<IAddressService>, IAddressService {
        
        public AddressServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchAddressResponse IAddressService.SearchAddress(SearchAddressRequest request) {
            return base.Channel.SearchAddress(request);
        }
        
        public AddressPostalType[] SearchAddress(string userName, string password, string country, string postcode, string address, uint maxResults) {
            SearchAddressRequest inValue = new SearchAddressRequest();
            inValue.Body = new SearchAddressRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.country = country;
            inValue.Body.postcode = postcode;
            inValue.Body.address = address;
            inValue.Body.maxResults = maxResults;
            SearchAddressResponse retVal = ((IAddressService)(this)).SearchAddress(inValue);
            return retVal.Body.SearchAddressResult;
        }
    }
}
