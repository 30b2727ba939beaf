using System;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Elsanex.Vista4gl
{
    /// <summary>
    /// The program's client of the eAddress web service. One shared instance holds the service
    /// settings, and every search sends the user name, password and MaxResults with it.
    /// </summary>
    public class eAddressLibrary
    {
        public enum ResultsCaseOptions { Mixed, Upper, Lower }

        private static readonly eAddressLibrary instance = new eAddressLibrary();
        private eAddress.AddressServiceClient client;

        private eAddressLibrary() { }

        public static eAddressLibrary GetInstance() { return instance; }

        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public uint MaxResults { get; set; }
        public ResultsCaseOptions ResultsCase { get; set; }

        /// <summary>
        /// Readies the client for Url, with transport security when the URL is https. Nothing is
        /// sent yet, so the task is complete when it returns.
        /// </summary>
        public async Task CreateClient()
        {
            var endpointAddress = new EndpointAddress(this.Url);
            var securityMode = string.Equals(endpointAddress.Uri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase)
                ? BasicHttpSecurityMode.Transport
                : BasicHttpSecurityMode.None;
            // Up to 2000 addresses may come back, far beyond the default message size.
            var binding = new BasicHttpBinding(securityMode) { MaxReceivedMessageSize = int.MaxValue };
            this.client = new eAddress.AddressServiceClient(binding, endpointAddress);
        }

        /// <summary>
        /// The call runs on the thread pool even here: Mono's HTTP client may wait for the UI
        /// thread's synchronization context, which a caller on that thread is blocking.
        /// </summary>
        public eAddress.AddressPostalType[] Search(string country, string postcode, string address)
        {
            return this.SearchAsync(country, postcode, address).GetAwaiter().GetResult();
        }

        public Task<eAddress.AddressPostalType[]> SearchAsync(string country, string postcode, string address)
        {
            return Task.Run(() => this.client.SearchAddress(this.UserName, this.Password, country, postcode, address, this.MaxResults));
        }
    }
}
