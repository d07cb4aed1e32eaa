/*
 * Checks that AppConfig and WSBase read the values in the tests' config file, and how Client finds
 * the caller's address. Each address case runs through Caller in its own ASP.NET domain, with a
 * given remote address and headers. GetLocalIP is checked against the addresses DNS gives for this
 * host.
 */
using System.Net;
using FennoNex.Common.SOA;
using FennoNex.Common.SOA.Core;
using Xunit;

namespace FennoNex.Common.SOA.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void AppConfig_ReadsTheConfigFile()
        {
            // WSBase.IPList must give the same list as AppConfig.
            Assert.Equal(30, AppConfig.RefreshInterval);
            Assert.Equal("100", AppConfig.UserID);
            Assert.Equal("127.0.0.1,10.0.0.5", AppConfig.IPList);
            Assert.Equal("127.0.0.1,10.0.0.5", WSBase.IPList);
            Assert.Equal("http://localhost/esb.asmx", AppConfig.ESBUrl);
            Assert.Equal("127.0.0.1", AppConfig.LocalIP);
            Assert.Equal("Tests", AppConfig.AppName);
            Assert.Equal("Test", AppConfig.ServerType);
        }

        [Fact]
        public void DirectMode_ReadsTrueAsTrue()
        {
            Assert.True(AppConfig.DirectMode);
        }

        [Fact]
        public void Client_TakesForwardedAddressOnlyThroughAProxy()
        {
            Assert.Equal("10.0.0.5", Caller.Call("Client", null, "10.0.0.5"));
            Assert.Equal("10.9.9.9", Caller.Call("Client", null, "127.0.0.1", new[] { "Via", "1.1 proxy" }, new[] { "X-Forwarded-For", "10.9.9.9" }));
            Assert.Equal("10.0.0.5", Caller.Call("Client", null, "10.0.0.5", new[] { "X-Forwarded-For", "10.9.9.9" }));
            // Forwarded addresses count only from a proxy in IPList, and the proxy's own is the last one.
            Assert.Equal("10.9.9.9", Caller.Call("Client", null, "10.9.9.9", new[] { "Via", "1.1 proxy" }, new[] { "X-Forwarded-For", "127.0.0.1" }));
            Assert.Equal("10.9.9.9", Caller.Call("Client", null, "127.0.0.1", new[] { "Via", "1.1 proxy" }, new[] { "X-Forwarded-For", "10.0.0.5, 10.9.9.9" }));
            // Outside any HTTP request the address is the empty string.
            Assert.Equal("", Client.GetClientIPAddress());
        }

        [Fact]
        public void Client_GetLocalIP_GivesAnAddressOfThisHost()
        {
            IPAddress address = IPAddress.Parse(Client.GetLocalIP());
            Assert.Contains(address, Dns.GetHostEntry(Dns.GetHostName()).AddressList);
        }
    }
}
