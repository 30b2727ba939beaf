// Stand-in for the remote eAddress web service (the address look-up server that Vista eAddress
// calls). It serves SearchAddress on the program's own contract over BasicHttpBinding and
// searches the small address file addresses.txt that ships beside it.
// Start: mono AddressService.exe URL USERNAME PASSWORD
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Elsanex.Vista4gl.eAddress;

namespace Stubs.AddressService
{
    // Mono sends a thrown FaultException's reason only when exception details are included.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class AddressService : IAddressService
    {
        private const string FaultPrefix = "Remote server has returned an error: SearchAddress: ";
        private readonly string userName, password;
        // One address a row: Country|Postcode|City|Region|SubCity|Street|Premise|Building|Company|POBox|Cedex
        private readonly string[][] rows;

        public AddressService(string userName, string password, string dataFile)
        {
            this.userName = userName;
            this.password = password;
            this.rows = File.ReadAllLines(dataFile).Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split('|')).ToArray();
        }

        public static ServiceHost Start(string url, string userName, string password)
        {
            var dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "addresses.txt");
            var host = new ServiceHost(new AddressService(userName, password, dataFile), new Uri(url));
            host.AddServiceEndpoint(typeof(IAddressService), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            var host = Start(args[0], args[1], args[2]);
            Console.WriteLine("Address service stand-in listening on " + args[0]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public SearchAddressResponse SearchAddress(SearchAddressRequest request)
        {
            var q = request.Body;
            if (q.userName != this.userName || q.password != this.password)
                throw new FaultException(FaultPrefix + "Invalid user name or password.");
            var postcode = Squeeze(q.postcode);
            var words = (q.address ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (postcode.Length == 0 && string.Concat(words).Length < 3)
                throw new FaultException(FaultPrefix + "Operation timeout.");
            var found = this.rows
                .Where(r => string.Equals(r[0], q.country, StringComparison.OrdinalIgnoreCase)
                    && Squeeze(r[1]).StartsWith(postcode, StringComparison.OrdinalIgnoreCase)
                    && words.All(w => string.Join(" ", r).IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
                .OrderBy(r => r[1], StringComparer.Ordinal).ThenBy(r => r[5], StringComparer.Ordinal)
                .Take((int)q.maxResults).Select(ToAddress).ToArray();
            return new SearchAddressResponse { Body = new SearchAddressResponseBody { SearchAddressResult = found } };
        }

        private static string Squeeze(string s) { return (s ?? "").Replace(" ", ""); }

        private static AddressPostalType ToAddress(string[] r)
        {
            // German addresses put the number after the street; the UK puts the postcode after the town.
            var street = r[6] == "" ? r[5] : r[0] == "Germany" ? r[5] + " " + r[6] : r[6] + " " + r[5];
            var town = r[0] == "United Kingdom" ? r[2] + " " + r[1] : (r[1] + " " + r[2] + " " + r[10]).Trim();
            var lines = new[] { r[8], r[7], street, r[9], r[4], town }.Where(l => l != "").Concat(Enumerable.Repeat("", 5)).ToArray();
            Func<string, AddressElementType> e = v => new AddressElementType { Value = v };
            return new AddressPostalType
            {
                AddressLine1 = lines[0], AddressLine2 = lines[1], AddressLine3 = lines[2], AddressLine4 = lines[3], AddressLine5 = lines[4],
                Country = e(r[0]), Postcode = e(r[1]), City = e(r[2]), Region = e(r[3]), SubCity = e(r[4]), Street = e(r[5]), Premise = e(r[6]),
                Building = r[7], Company = r[8], POBox = r[9], Cedex = r[10],
            };
        }
    }
}
