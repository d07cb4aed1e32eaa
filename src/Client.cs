using System.Web;
using System.Net;
namespace FennoNex.Common.SOA
{
    public class Client
    {
        public static string GetClientIPAddress()
        {
            string tmpIP = string.Empty;
            try
            {
                if (HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null)// using proxy
                {
                    if (HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)// Return real client IP
                    {
                        tmpIP = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();// HTTP_X_FORWARDED_FOR
                    }
                    else if (HttpContext.Current.Request.ServerVariables[""] != null)
                    {
                        tmpIP = HttpContext.Current.Request.ServerVariables[""].ToString();
                    }
                    else if (HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] != null)
                    {
                        tmpIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();//REMOTE_ADDR
                    }
                    else
                    {
                        tmpIP = "";
                    }
                }
                else if (HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] != null)
                {
                    tmpIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();//REMOTE_ADDR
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

        public static string GetLocalIP()
        {
            IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());

            return ipHost.AddressList[0].ToString();
        }
    }
}
