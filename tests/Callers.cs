using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using FennoNex.Common.SOA;
using FennoNex.Common.SOA.Entity;
using Xunit;

// WSBase and AppConfig keep settings in static fields: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FennoNex.Common.SOA.Tests
{
    /// <summary>
    /// A service as the library's callers write one: RequestDeal does what the test gives it.
    /// </summary>
    public class TestService : WSBase
    {
        public Func<string, string> Deal;

        protected override string RequestDeal(string requestXML)
        {
            return Deal(requestXML);
        }
    }

    /// <summary>
    /// A validation rule as the library's callers write one.
    /// </summary>
    public class RequiredAttribute : ValidationAttribute
    {
        public override bool IsValid(object item)
        {
            return !string.IsNullOrEmpty(item as string);
        }
    }

    public class OrderBody
    {
        [Required(ErrorID = 1001, Message = "OrderID required")]
        public string OrderID;
    }

    /// <summary>
    /// Calls the library with an HTTP request from the given address and headers as
    /// HttpContext.Current, in an ASP.NET application domain laid out as in a real host: a folder
    /// with the tests' settings as Web.config and their assemblies in bin/.
    /// </summary>
    public class Caller : MarshalByRefObject
    {
        private static string applicationFolder;

        private static string MakeApplicationFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "FennoNex.Common.SOA.Tests");
            string bin = Directory.CreateDirectory(Path.Combine(folder, "bin")).FullName;
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            }
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(folder, "Web.config"), true);
            return folder;
        }

        public static string Call(string method, string requestXML, string address, params string[][] headers)
        {
            if (applicationFolder == null)
            {
                applicationFolder = MakeApplicationFolder();
            }
            Caller caller = (Caller)ApplicationHost.CreateApplicationHost(typeof(Caller), "/", applicationFolder);
            try
            {
                return caller.CallHere(method, requestXML, address, headers);
            }
            finally
            {
                AppDomain.Unload(caller.Domain);
            }
        }

        public AppDomain Domain
        {
            get { return AppDomain.CurrentDomain; }
        }

        public string CallHere(string method, string requestXML, string address, string[][] headers)
        {
            TestService service = new TestService { Deal = xml => xml };
            HttpContext.Current = new HttpContext(new HttpRequestFrom(address, headers));
            switch (method)
            {
                case "Request":
                    return service.Request(requestXML);
                case "CommRequest":
                    return service.CommRequest(requestXML);
                default:
                    return Client.GetClientIPAddress();
            }
        }

        private class HttpRequestFrom : SimpleWorkerRequest
        {
            private readonly string address;
            private readonly string[][] headers;

            public HttpRequestFrom(string address, string[][] headers)
                : base("Service.asmx", "", new StringWriter())
            {
                this.address = address;
                this.headers = headers;
            }

            public override string GetRemoteAddress()
            {
                return address;
            }

            public override string[][] GetUnknownRequestHeaders()
            {
                return headers;
            }
        }
    }
}
