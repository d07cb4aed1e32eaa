/*
 * Works out the calling client's IP address from the current ASP.NET request's server variables,
 * and finds the local host's first IPv4 address. GetClientIPAddress reads forwarded-for data only
 * when the request carries a Via header and its direct peer passes WSBase.InIPList. Otherwise it
 * uses the peer address itself. WSBase.Request and CommRequest use the client address for their IP
 * check, and Request also appends the local address to its replies.
 */
using System.Linq;
using System.Web;
using System.Net;
using System.Net.Sockets;
namespace FennoNex.Common.SOA
{
    public class Client
    {
        /// <summary>
        /// The catch turns every exception into an empty result, so this returns an empty string
        /// instead of throwing when there is no current HTTP context or a lookup fails.
        /// </summary>
        public static string GetClientIPAddress()
        {
            string tmpIP = string.Empty;
            try
            {
                if (HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null && WSBase.InIPList(HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]))// using a proxy listed in IPList
                {
                    if (HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)// Return the address the proxy saw: the last one in the list
                    {
                        tmpIP = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].Split(',').Last().Trim();// HTTP_X_FORWARDED_FOR
                    }
                    else if (HttpContext.Current.Request.ServerVariables[""] != null)
                    {
                        tmpIP = HttpContext.Current.Request.ServerVariables[""];
                    }
                    else if (HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] != null)
                    {
                        tmpIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];//REMOTE_ADDR
                    }
                    else
                    {
                        tmpIP = "";
                    }
                }
                else if (HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] != null)
                {
                    tmpIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];//REMOTE_ADDR
                }
                else
                {
                    tmpIP = "";
                }
            }
            catch
            {
                tmpIP = "";
            }
            return tmpIP;

        }

        /// <summary>
        /// Resolves the host's own name through DNS and prefers the first IPv4 entry. With no IPv4
        /// entry it falls back to the first address of any family, so an empty address list throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string GetLocalIP()
        {
            IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());

            return (ipHost.AddressList.FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork) ?? ipHost.AddressList[0]).ToString();
        }
    }
}
