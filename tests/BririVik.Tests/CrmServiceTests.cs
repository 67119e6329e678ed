/*
 * Runs the in-memory CRM service on a free loopback port and drives it through the SOAP client,
 * checking saves, searches, updates, the error codes and the separate 3D store. xUnit makes a new
 * instance for each test, so each test gets a fresh service with empty stores, and Dispose shuts
 * it down.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using CalbeVel.ZaldelixCustomService;
using ZaldelixCustomService;
using Xunit;

namespace BririVik.Tests
{
    public class CrmServiceTests : IDisposable
    {
        private const string Account = "crm";
        private const string Password = "secret";

        private readonly CustomService service;
        private readonly zaldelixCustomInterfaceSoapClient client;

        public CrmServiceTests()
        {
            // Port 0 lets the OS pick a free port; the probe is stopped at once so that the
            // service can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            service = new CustomService("http://127.0.0.1:" + port + "/", Account, Password);
            service.Start();
            // The .asmx path is not part of the prefix, but the listener's root prefix still takes
            // it, and the service picks the operation from the SOAP body rather than from the URL.
            client = new zaldelixCustomInterfaceSoapClient(new BasicHttpBinding(),
                new EndpointAddress("http://127.0.0.1:" + port + "/zaldelixCustomInterface.asmx"));
        }

        public void Dispose()
        {
            client.Abort();
            service.Stop();
        }

        [Fact]
        public void SavedCustomerIsFound()
        {
            Assert.Equal(CustomService.Done, client.saveCustom("web", "L-1", "Acme", "FR", "Ann", "ann@acme.example", "Civil", Account, Password));

            string found = client.searchCustom("L-1", Account, Password);

            Assert.Contains("company=Acme", found);
            Assert.Contains("email=ann@acme.example", found);
        }

        [Fact]
        public void UpdatedCustomerShowsTheChange()
        {
            client.saveCustomDongleChina("web", "P-7", "L-2", "Acme", "CN", "Beijing", "Li", "li@acme.example", "Civil", Account, Password);

            // Update overwrites each field it sends on the record saved just above, so province
            // changes to Shanghai while productid, sent by both calls, stays P-7.
            Assert.Equal(CustomService.Done, client.UpdateCustomDongleChina("web", "P-7", "L-2", "Acme", "CN", "Shanghai", "Li", "li@acme.example", "Civil", Account, Password));

            string found = client.searchCustom("L-2", Account, Password);
            Assert.Contains("province=Shanghai", found);
            Assert.Contains("productid=P-7", found);
        }

        [Fact]
        public void ErrorsAreToldApart()
        {
            client.saveCustom("web", "L-3", "Acme", "FR", "Ann", "ann@acme.example", "Civil", Account, Password);

            Assert.Equal(CustomService.NotFound, client.searchCustom("L-unknown", Account, Password));
            // Credentials are checked before the licence lookup, so a wrong password gives DENIED
            // even though L-3 exists.
            Assert.Equal(CustomService.Refused, client.searchCustom("L-3", Account, "wrong"));
            Assert.Equal(CustomService.NotFound, client.UpdateCustom("web", "L-unknown", "Acme", "FR", "Ann", "ann@acme.example", "Civil", Account, Password));
            // A second save of a known licence is refused and leaves the first record as it was,
            // which the next line checks.
            Assert.Equal(CustomService.AlreadyThere, client.saveCustom("web", "L-3", "Other", "FR", "Bob", "bob@other.example", "Civil", Account, Password));
            Assert.Contains("company=Acme", client.searchCustom("L-3", Account, Password));
        }

        [Fact]
        public void ThreeDCustomersAreKeptApart()
        {
            client.saveCustom("web", "L-4", "Acme", "FR", "Ann", "ann@acme.example", "Civil", Account, Password);

            // The _3D operations use their own store, so the L-4 saved just before in the plain
            // store does not count here, while the repeat of this save does.
            Assert.Equal(CustomService.Done, client.saveCustom_3D("web", "L-4", "Acme 3D", "FR", "Ann", "ann@acme.example", "Civil", Account, Password));
            Assert.Equal(CustomService.AlreadyThere, client.saveCustom_3D("web", "L-4", "Acme 3D", "FR", "Ann", "ann@acme.example", "Civil", Account, Password));
            // searchCustom reads the plain store; the ';' keeps the 3D record's "company=Acme 3D"
            // from matching.
            Assert.Contains("company=Acme;", client.searchCustom("L-4", Account, Password));
        }
    }
}
